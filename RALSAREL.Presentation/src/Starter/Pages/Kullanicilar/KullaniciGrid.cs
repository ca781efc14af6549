/*
 * Shows the user list and routes its actions through one shared KullaniciFunctions instance. The
 * constructor gives that instance a back-reference to this grid and asks it to load users and user
 * types. GridDoldur filters the loaded list and binds it to the grid. The bottom buttons add a
 * user, end all sessions or close the page, and each row's buttons make the user passive, end its
 * session or open password editing. When the parent form closes, the login user list is refreshed.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RALSAREL.Common.Helpers;

using RALSAREL.Presentation.Controls.BaseControls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using RALSAREL.Presentation.Starter.Helper;
using RALSAREL.Presentation.Starter.Pages.Kullanicilar.Functions;
using RALSAREL.Presentation.Starter.Pages.Giris.Functions;
using RALSAREL.Presentation.Starter.Pages.Giris;

namespace RALSAREL.Presentation.Starter.Pages.Kullanicilar
{
    /// <summary>
    /// Kullanıcı listeleme sayfası.
    /// </summary>
    public partial class KullaniciGrid : RalsarelUserControl
    {
        #region Degiskenler

        /// <summary>
        /// The same instance is handed to every KullaniciEkleme popup, so those popups work on this
        /// page's list.
        /// </summary>
        public KullaniciFunctions KullaniciFunctions = new KullaniciFunctions();
        /// <summary>
        /// Not assigned here. It must be set before the parent form closes, because
        /// ParentFormOnClosing calls it.
        /// </summary>
        public KullaniciGirisFunctions KullaniciGirisFunctions;
        #endregion

        #region Kurucular

        public KullaniciGrid()
        {
            InitializeComponent();
            // The back-reference is set before the two loading calls below run.
            KullaniciFunctions.KullaniciGrid = this;
            KullaniciFunctions.KullanicilariGetir();
            KullaniciFunctions.KullaniciTipGetir();
            this.Load += OnLoad;
        }
       
        #endregion
        private void OnLoad(object sender, System.EventArgs eventArgs)
        {
            // ParentForm is null in the constructor, so the Closing hook is added here.
            // Unsubscribing first means the hook is added only once even if Load fires again.
            this.Load -= OnLoad;
            this.ParentForm.Closing += ParentFormOnClosing;
        }
        private void ParentFormOnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            // Uses the last user recorded by KullaniciFunctions, or RegHelper.LUser when that
            // value is null or empty.
            KullaniciGirisFunctions.KullanicilariYenile(!string.IsNullOrEmpty(KullaniciFunctions.SonKullanici)
                ? KullaniciFunctions.SonKullanici
                : RegHelper.LUser);
        }
        #region Private Metodlar
        /// <summary>
        /// KullaniciEkleme popup'ını açan event.
        /// </summary>
        /// <param name="sender">Gönderen.</param>
        /// <param name="e">EventArgs.</param>
        private void btnKullaniciEkle_Click(object sender, System.EventArgs e)
        {
            StarterPageHelper.ShowPopup(new KullaniciEkleme() { KullaniciFunctions = KullaniciFunctions }, true, null, false);
        }

        /// <summary>
        /// Kullanıcıları gridView'a dolduran metot.
        /// </summary>
        public void GridDoldur()
        {
            // Keeps only rows that are not deleted and have a positive id, so rows with id 0 or
            // is_deleted set are hidden.
            var aktifKullanicilar = KullaniciFunctions.KullaniciListesi.Where(x => !x.is_deleted && x.id > 0).ToList();
            this.grcKullanicilar.BindSource(aktifKullanicilar.Where(x => x != null).ToList());
        }

        #endregion

        private void btnOturSon_Click(object sender, System.EventArgs e)
        {
            // Reloads the list so the grid reflects the ended sessions.
            KullaniciFunctions.TumKullaniciOturumSonlandir();
            KullaniciFunctions.KullanicilariGetir();
        }

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            this.ClosePopup();
        }

        //butonlara tıklanınca çalışacak event
        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The selected row is read once, and the matching button tag then decides what happens
            // to it.
            var selectedData = this.grViewKullanicilar.GetSelectedItem<Common.Objects.DataBaseTypes.ralsarel_tbl_kullanicilar>();

            if (e.Button.Tag == "Sil")
            {
                KullaniciFunctions.KullaniciPasifeCek(selectedData);
            }
            else if (e.Button.Tag == "OturumuKapat")
            {
                KullaniciFunctions.KullaniciOturumSonlandir(selectedData);
            }
            else if (e.Button.Tag == "SifreDegistir")
            {
                // Password change reuses the add popup, built with the selected row and given an
                // edit caption.
                StarterPageHelper.ShowPopup(new KullaniciEkleme(selectedData) { KullaniciFunctions = KullaniciFunctions, Caption = "Kullanıcı Düzenle" }, true, null, false);
            }
        }
        //gridView'da true false yazan yerlere Aktif Pasif ibaresi getiren event
        private void grViewKullanicilar_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colAktif && e.Value != null)
            {
                // This cast assumes kullanici_aktif holds a bool.
                if ((bool)e.Value)
                {
                    e.DisplayText = "Aktif";
                }
                else
                {
                    e.DisplayText = "Pasif";
                }
            }
            //gridView'daki kullanıcı tip kısmına kullanıcı tiplerini getirir.
            if (e.Column == colKullaniciTipi && e.Value != null)
            {
                // Shows the type name whose id matches. If no type matches, FirstOrDefault returns
                // null and the cell shows that.
                e.DisplayText = this.KullaniciFunctions.KullaniciTipi
                    .Where(x => x.id == (int)e.Value)
                    .Select(x => x.isim)
                    .FirstOrDefault();
            }
        }

    }
}
