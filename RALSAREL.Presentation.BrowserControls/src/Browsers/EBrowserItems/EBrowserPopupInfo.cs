namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    //
    // Özet:
    //     Provides the information about the popup.
    public class EBrowserPopupInfo
    {
        /// <summary>
        /// The property initializer runs first and the constructor then overwrites it, so the
        /// default only applies if that changes.
        /// </summary>
        public EBrowserPopupInfo(EBrowserPopupSeparateState state)
        {
            State = state;
        }

        //
        // Özet:
        //     Gets the state of the popup: embedded or separate. Embedded popup is the one
        //     that allows to be embedded within another window.
        public EBrowserPopupSeparateState State { get; set; } = EBrowserPopupSeparateState.Separate;

        //
        // Özet:
        //     Gets the popup URL.
        public string Url;
    }
}
