/*
 * Holds a model string and three independent bool flags. Each is a data member backed by a private
 * field, with no validation or change notification. The flags default to false, and
 * DataContractSerializer skips constructors, so an instance missing a flag in its data has that
 * option off.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class BekoSetupSettings
    {
        #region YazarkasaModeli

        /// <summary>
        /// Null until set. Nothing here checks it against known model values.
        /// </summary>
        private string _yazarkasaModeli;

        [DataMember]
        public string YazarkasaModeli
        {
            get { return _yazarkasaModeli; }
            set { _yazarkasaModeli = value; }
        }

        #endregion

        #region PerakendeSatistaOtomatikFisBas

        private bool _perakendeSatistaOtomatikFisBas;

        [DataMember]
        public bool PerakendeSatistaOtomatikFisBas
        {
            get { return _perakendeSatistaOtomatikFisBas; }
            set { _perakendeSatistaOtomatikFisBas = value; }
        }

        #endregion

        #region MedulaSatisindaOtomatikFisBas

        private bool _medulaSatisindaOtomatikFisBas;

        [DataMember]
        public bool MedulaSatisindaOtomatikFisBas
        {
            get { return _medulaSatisindaOtomatikFisBas; }
            set { _medulaSatisindaOtomatikFisBas = value; }
        }

        #endregion

        #region ManuelRecetelerdeOtomatikFisBas

        private bool _manuelRecetelerdeOtomatikFisBas;

        [DataMember]
        public bool ManuelRecetelerdeOtomatikFisBas
        {
            get { return _manuelRecetelerdeOtomatikFisBas; }
            set { _manuelRecetelerdeOtomatikFisBas = value; }
        }

        #endregion
    }
}
