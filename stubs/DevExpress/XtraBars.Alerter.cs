// Stand-in for DevExpress.XtraBars.Alerter (not served): the click event signatures of the alert
// window that UiNotification keeps for its callers. No alert window is shown by the stand-in.
using System;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertClickEventArgs : EventArgs
    {
        public object Info { get; set; }
    }

    public class AlertButtonClickEventArgs : EventArgs
    {
        public string ButtonName { get; set; }
        public object Info { get; set; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);
}
