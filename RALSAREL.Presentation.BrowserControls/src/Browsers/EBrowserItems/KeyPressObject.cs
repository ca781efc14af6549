namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    /// <summary>
    /// Browserde herhangi bir keye basıldığında gösteriliyor
    /// </summary>
    public class KeyPressObject
    {

        /// <summary>
        /// basılan tuşun kodu
        /// </summary>
        public int KeyCode { get; set; }

        /// <summary>
        /// ctrl tuşu kosullarının durumu
        /// </summary>
        public bool CtrlDown { get; set; } = false;
        /// <summary>
        /// shift  tuşu kosullarının durumu
        /// </summary>
        public bool ShiftDown { get; internal set; } = false;
        /// <summary>
        /// alt tuşu kosullarının durumu
        /// </summary>
        public bool AltDown { get; internal set; } = false;
    }
}
