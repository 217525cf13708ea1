namespace JalviTo
{
    /*===========================================================================
    ' Module Name		:	StressAviMaker.cs
    '
    ' Class Description:	A Wrapper class for creating the AVIs for stress review
    '===========================================================================*/

    public class StressAviMaker
    {
        /// <summary>
        /// Holds no state; construction has no side effects.
        /// </summary>
        public StressAviMaker()
        {
        }
    }
}
