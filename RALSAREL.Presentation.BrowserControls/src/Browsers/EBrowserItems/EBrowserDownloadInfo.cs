namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    //
    // Özet:
    //     Provides the information about the download item.
    public class EBrowserDownloadInfo
    {
        //
        // Özet:
        //     Gets the full path to the download destination.
        public string FullPath { get; set; }
        //
        // Özet:
        //     Gets the file name suggested by the remote server. Suggested file name can be
        //     useful, for example, when you have received redirected URL. In this case, the
        //     URL file name may differ from suggested.
        public string SuggestedFileName { get; set; }
    }
}
