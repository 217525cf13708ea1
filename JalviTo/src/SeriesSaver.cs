/*
 * Reports save progress to subscribers through the static eSaveAsStatus event, passing the saving
 * instance as the sender.
 */
using System;
using JalviTo.AviWizard;
namespace JalviTo
{
    /*===========================================================================
    ' Module Name		:	SeriesSaver.cs
    '
    ' Class Description	:	Saves the objects of a series and reports the save
    '                       status through the eSaveAsStatus event.
    ===========================================================================*/

    public class SeriesSaver
    {
        /// <summary>
        /// Static, so a handler attached once receives status from every SeriesSaver instance; the
        /// sender argument tells the instances apart.
        /// </summary>
        public static event EventHandler<SaveAsEventArgs> eSaveAsStatus;
        private ShowCaseError fError;

        public SeriesSaver()
        {
            fError = new ShowCaseError();
        }

        #region Event Generation

        protected static void raise_eSaveAsStatus(object sender, SaveAsEventArgs args)
        {
            // Copying the delegate to a local before the null check means an unsubscribe between
            // the check and the call cannot leave a null delegate to invoke.
            EventHandler<SaveAsEventArgs> handler;
            handler = eSaveAsStatus;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        private void SendSaveAsStatus(SaveAsEventArgs args)
        {
            raise_eSaveAsStatus(this, args);
        }

        #endregion
    }
}
