/*
 * Lets the user choose between a local server mode and a terminal mode that points at another
 * database host, test that choice, and then store it. The test button builds a connection string
 * through Data.DependencyController.Build and runs a row count on ralsarel_sys_settings_keyvalue.
 * The save button starts disabled and is enabled only by a test that counts at least one row.
 * Saving writes the host, port and mode through RegHelper and then raises OnDbSettingsComplete.
 * The checkbox and radio handlers show, hide or enable the port and terminal panels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    public partial class DBAyarlari : RalsarelUserControl
    {
        /// <summary>
        /// The host subscribes to this to learn that settings were stored; it is invoked with a
        /// null sender and null args.
        /// </summary>
        public EventHandler OnDbSettingsComplete;

        public DBAyarlari()
        {
            InitializeComponent();
        }

        public override void SetDefaultValues()
        {
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The default port is used while the checkbox is ticked; otherwise the txtPort
                // text is passed on unparsed.
                string port = "5432";
                if (!cBoxOnTanımli.CheckedAsycControl)
                {
                    port = txtPort.TextAsycControl;
                }

                // Server mode always targets localhost, and terminal mode uses the typed host.
                // Both modes share the fixed user name and RegHelper.DBName. The else branch runs
                // only if neither radio button is checked.
                if (rbtnSunucu.Checked)
                {
                    Data.DependencyController.Build.SetConnectionString("localhost", port, "ralsarel_admin", RegHelper.DBName);
                }
                else if (rbtnTerminal.Checked)
                {
                    Data.DependencyController.Build.SetConnectionString(txtServer.Text, port, "ralsarel_admin", RegHelper.DBName);
                }
                else
                {
                    RalsarelCustomAlert.Show("Lütfen bağlantı bilgilerini giriniz", AlertEnum.AlertType.Error, "Uyarı", null, false, true);
                    return;
                }

                try
                {
                    // The count query is the probe. For example, a count of 3 enables save, while
                    // a count of 0 or an empty result keeps it disabled. Field<long> reads column
                    // 0 of the first row.
                    ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);
                    string query = "SELECT COUNT(*) FROM ralsarel_sys_settings_keyvalue";
                    ResultBag result = executer.ExecuteReaderCommand(query, false);
                    if (result.HasValue)
                    {
                        if (result.FirstTable.Rows[0].Field<long>(0) > 0L)
                        {
                            btnKaydet.Enabled = true;
                            RalsarelCustomAlert.Show("Bağlantı Başarılı!", AlertEnum.AlertType.Success, "Uyarı", null, false, true);
                        }
                        else
                        {
                            btnKaydet.Enabled = false;
                            RalsarelCustomAlert.Show("Bağlantı Kurulamadı!", AlertEnum.AlertType.Warning, "Uyarı", null, false, true);
                        }
                    }
                    else
                    {
                        btnKaydet.Enabled = false;
                        RalsarelCustomAlert.Show("Bağlantı Kurulamadı!", AlertEnum.AlertType.Warning, "Uyarı", null, false, true);
                    }
                }
                catch (Exception ex)
                {
                    // A query failure is logged and shown with the same warning as an empty
                    // result.
                    SystemHelpers.SaveExceptionLog(ex, "");
                    btnKaydet.Enabled = false;
                    RalsarelCustomAlert.Show("Bağlantı Kurulamadı!", AlertEnum.AlertType.Warning, "Uyarı", null, false, true);
                }
            }
            catch
            {
                // Failures while building the connection string only disable save, with no alert.
                btnKaydet.Enabled = false;
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // Terminal mode stores IsTerminal as the string "true" together with a port.
                // Server mode stores "false" and localhost and leaves DBPort as it was.
                if (rbtnTerminal.Checked)
                {
                    RegHelper.DBServer = txtServer.TextAsycControl;
                    RegHelper.IsTerminal = "true";
                    if (!cBoxOnTanımli.CheckedAsycControl)
                    {
                        RegHelper.DBPort = txtPort.TextAsycControl;
                    }
                    else
                    {
                        RegHelper.DBPort = "5432";
                    }
                }
                else
                {
                    RegHelper.DBServer = "localhost";
                    RegHelper.IsTerminal = "false";
                }

                // The event is raised only after every value is written. An exception from a write
                // or from a subscriber shows the retry alert.
                OnDbSettingsComplete.Invoke(null, null);
            }
            catch (Exception)
            {
                RalsarelCustomAlert.Show("Kayıt esnasında problem ile karşılaşıldı. Lütfen tekrar deneyiniz.", AlertEnum.AlertType.Warning, "Uyarı", null, false, true);
            }
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void cBoxOnTanımli_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking enables port entry and ticking disables it, which matches the designer's
            // ticked start with pnlPort disabled.
            if (!cBoxOnTanımli.CheckedAsycControl)
            {
                pnlPort.Enabled = true;
                return;
            }

            if (cBoxOnTanımli.CheckedAsycControl)
            {
                pnlPort.Enabled = false;
            }
        }

        private void rbtnSunucu_CheckedChanged(object sender, EventArgs e)
        {
            // This fires both when rbtnSunucu becomes checked and when it becomes unchecked.
            // Checked hides the terminal fields; unchecked, meaning terminal mode is chosen, shows
            // them again.
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Name == "rbtnSunucu" && radioButton.Checked)
            {
                pnlTerminal.Visible = false;
                pnlTerminalAciklama.Visible = false;
                pnlPort.Visible = false;
                return;
            }

            pnlTerminal.Visible = true;
            pnlTerminalAciklama.Visible = true;
            pnlPort.Visible = true;
        }
    }
}
