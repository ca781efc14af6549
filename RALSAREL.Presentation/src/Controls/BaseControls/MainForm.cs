using System;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    public class MainForm : BaseRalsarelMainForm
    {
        private readonly BaseRalsarelUserControl _userControl;

        /// <summary>
        /// Gets setted  user control
        /// </summary>
        /// <returns> Load UserControl</returns>
        private BaseRalsarelUserControl UserControl { get; set; }

        /// <summary>
        /// Constructor Of the MainForm
        /// </summary>
        public MainForm()
        {
            SetEvents();
        }

        protected override void OnLoad(EventArgs e)
        {
         base.OnLoad(e);
        }

        public virtual void AnaEkranKilitle()
        {

        }


        public virtual void AnaEkranKilitAc()
        {

        }

        private void SetEvents()
        {
            FormClosed += OnFormClosed;
        }

        private void OnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
         // Releases the child controls through the base RalsarelFormClosed and DisposePage chain.
         RalsarelFormClosed();
        }
   }
}
