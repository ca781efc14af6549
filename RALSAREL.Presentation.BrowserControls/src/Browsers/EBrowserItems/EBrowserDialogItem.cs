/*
 * Nests the file-dialog mode enum, so callers write EBrowserDialogItem.EBrowserFileDialogMode.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    public class EBrowserDialogItem
    {
        public enum EBrowserFileDialogMode
        {
            Open,
            OpenMultiple
        }
    }
}
