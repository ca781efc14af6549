/*
 * Collects a sixteen-character licence key typed or pasted into four four-character boxes and
 * reports the result through two event handler fields. A full box passes focus to the next one,
 * and a first group of RX6E or RX7E triggers validation on each key press. Pasting a dashed key
 * into the first box fills all four boxes and validates at once. A valid key is sent to
 * OnRxKeyValid together with the user count from the count label; any other outcome calls
 * OnRxKeyNotValid.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Pages.Lisans.Functions;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Helpers;
using System.Reflection;
using RALSAREL.Common.Objects.Startup;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class LisansNumarasi : RalsarelUserControl
    {
        /// <summary>
        /// Static, so every instance shares one logger named after this class.
        /// </summary>
        public static RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);
        public const Int32 CTRL_V = 22;

        public LisansKontrolFunction LisansKontrolFunction;
        public EventHandler OnRxKeyValid;
        public EventHandler OnRxKeyNotValid;

        /// <summary>
        /// Joins the boxes' TextAsycControl values with dashes, whereas validation reads their
        /// Text.
        /// </summary>
        public string RxSeriNo
        {
            get
            {
                return $"{txtSerial1.TextAsycControl}-{txtSerial2.TextAsycControl}-{txtSerial3.TextAsycControl}-{txtSerial4.TextAsycControl}";
            }
        }
        public LisansNumarasi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a terminal machine, or when isGetHelp is set, the boxes are prefilled with a key from
        /// LisansNoAl; an empty key leaves them unchanged.
        /// </summary>
        public override void SetDefaultValues()
        {
            txtSerial1.Focus();

            if (RegHelper.IsTerminalMachine || LisansKontrolFunction.isGetHelp)
            {
                string lNo = LisansKontrolFunction.LisansNoAl();
                if (!string.IsNullOrEmpty(lNo))
                    TxtAnahtarAyarla(lNo);
            }
        }

        /// <summary>
        /// KeyDown fires before the pressed character is added, so a box that already holds four
        /// characters hands focus to the box whose Tag is one higher. For example, Tag "2" finds
        /// txtSerial3, and Tag "4" looks for a txtSerial5 that does not exist, so focus stays put.
        /// </summary>
        private void txt1_KeyDown(object sender, KeyEventArgs e)
        {
            var txt = (RalsarelTextBox)sender;
            if (txt.TextAsycControl.Length == 4)
            {
                var index = Convert.ToInt32(txt.Tag);
                var nextTextBox = (RalsarelTextBox)Controls.Find("txtSerial" + (++index).ToString(), true).FirstOrDefault();
                nextTextBox?.Focus();
            }

            // Other prefixes are validated only by pasting or by calling SeriNumarasiKontrolEt.
            if (txtSerial1.Text == "RX6E" || txtSerial1.Text == "RX7E")
            {
                LisansNoKontrol();
            }
        }

        private void LisansNoKontrol()
        {
            // The four boxes must hold 16 characters in total before the dashed key is checked.
            if (txtSerial1.Text.Length + txtSerial2.Text.Length + txtSerial3.Text.Length + txtSerial4.Text.Length == 16)
            {
                string srNo = $"{txtSerial1.Text}-{txtSerial2.Text}-{txtSerial3.Text}-{txtSerial4.Text}";
                var valid = RALSAREL.Common.Helpers.RxHelper.Utils.LisansNum_Kontrol(srNo);
                // An empty count label defaults to one licence.
                if (lblLisansSayisi.Text.Length == 0)
                {
                    lblLisansSayisi.Text = "1";
                }
                var kullanimaAcilanLisans = Convert.ToInt32(lblLisansSayisi.Text);
                // A valid key with no OnRxKeyValid subscriber or a count of zero or less is still
                // reported as not valid. The licence info travels as the sender argument.
                if (valid && OnRxKeyValid != null && kullanimaAcilanLisans > 0)
                {
                    var lcfg = new RxLicenceInfo();
                    lcfg.LicenceKey = srNo;
                    lcfg.UserCount = kullanimaAcilanLisans;
                    OnRxKeyValid(lcfg, null);
                }
                else
                {
                    OnRxKeyNotValid(null, null);
                }
            }
            else
            {
                OnRxKeyNotValid(null, null);
            }
        }

        public void SeriNumarasiKontrolEt()
        {
            LisansNoKontrol();
        }

        private void txtSerial1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only txtSerial1 is wired to this handler, so pasting a whole key works from the
            // first box.
            if ((int)e.KeyChar == CTRL_V)
            {
                var lText = string.Empty;
                try
                {
                    if (Clipboard.ContainsText())
                    {
                        lText = Clipboard.GetText(TextDataFormat.UnicodeText);
                    }

                    if (!string.IsNullOrWhiteSpace(lText))
                    {
                        // Trimming drops surrounding spaces or line breaks so the last group
                        // splits cleanly.
                        TxtAnahtarAyarla(lText.Trim());
                        LisansNoKontrol();
                    }
                }
                catch (ExternalException eEx) when (eEx.HResult == -2147221040)
                {
                    Log.Error("Panoya erişmeye çalışırken bir sorun oluştu, lütfen tekrar deneyiniz", eEx);
                }
                catch (ExternalException eEx) when (eEx.HResult == -2147221037)
                {
                    Log.Error("Panoya kopyalanan değeri okurken bir sorun oluştu, lütfen tekrar deneyiniz", eEx);
                }
                catch (Exception ex)
                {
                    Log.Error("Lisans verisini girerken bir hata oluştu", ex);
                }
            }

        }

        /// <summary>
        /// "ABCD-EFGH-IJKL-MNOP" fills all four boxes, but an undashed 16-character string is a
        /// single part and changes nothing.
        /// </summary>
        private void TxtAnahtarAyarla(string text)
        {
            var lAnahtarlar = text.Split('-');
            if (lAnahtarlar.Length == 4)
            {
                txtSerial1.Text = lAnahtarlar[0];
                txtSerial2.Text = lAnahtarlar[1];
                txtSerial3.Text = lAnahtarlar[2];
                txtSerial4.Text = lAnahtarlar[3];
                txtSerial4.Focus();
            }
        }
    }
}
