/*
 * Declares callbacks for alert and confirm dialogs: confirm returns a bool, while alert returns
 * nothing.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler
{
    public interface IBrowserJsDialogHandler
    {
        void AlertHandler(string title, string message, string okText, string url);

        bool ConfirmHandler(string title, string message, string okText, string cancelText, string url);
    }
}
