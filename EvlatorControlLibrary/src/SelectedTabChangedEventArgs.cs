namespace EvlatorControlLibrary {
    using System;
    
    ///<summary>
    /// Event arguments class for SelectedTabChangedEvent
    ///</summary>
    public class SelectedTabChangedEventArgs : EventArgs {
        public readonly TabStripButton SelectedTab;
        /// <summary>
        /// SelectedTab is readonly, so it is fixed when the event is raised.
        /// </summary>
        public SelectedTabChangedEventArgs(TabStripButton tab) {
            this.SelectedTab = tab;
        }
    }
}
