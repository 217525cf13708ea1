namespace EvlatorControlLibrary
{
    using System.Windows.Forms;

    ///<summary>
    /// A tab of a tab strip
    ///</summary>
    public class TabStripButton : ToolStripButton
    {
    }
}
