/*
 * Declares one file-dialog callback that takes the browser and an EBrowserFileDialogMode and
 * returns a string array.
 */
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler
{
    public interface IBrowserOpenFileDialogHandler
    {
        string[] OnFileDialog(EBrowser browser, EBrowserDialogItem.EBrowserFileDialogMode mode);
    }
}
