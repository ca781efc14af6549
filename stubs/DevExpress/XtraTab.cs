// Stand-in for DevExpress.XtraTab (not served): a tab page is a WinForms TabPage.
namespace DevExpress.XtraTab
{
    public class XtraTabPage : System.Windows.Forms.TabPage
    {
    }
}

// Stand-in for DevExpress.XtraSpreadsheet.Model (not served): only the event argument type that a
// handler signature names.
namespace DevExpress.XtraSpreadsheet.Model
{
    public class TextChangedEventArgs : System.EventArgs
    {
    }
}
