/*
 * Holds a named list of name/value pairs plus several loose string fields, with custom
 * ISerializable handling so serialization through SerializationInfo carries only the list and the
 * pack name. GetResValue and SetResValue look up entries by exact name; the setter updates an
 * entry in place or appends a new one. ControlName, BarcodeElementId, EName and EValue live only
 * in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [Serializable()]
    public class resPack : ISerializable
    {
        /// <summary>
        /// Leaves ResList null, so assign a list before calling SetResValue.
        /// </summary>
        public resPack()
        {
            
        }
        /// <summary>
        /// Deserialization constructor. Its keys must match those written in GetObjectData, and
        /// every field not read here stays null after a round trip.
        /// </summary>
        public resPack(SerializationInfo info, StreamingContext ctxt)
        {
            _resList = (List<NameValue>)info.GetValue("ResList", typeof(List<NameValue>));
            _packName = (string)info.GetValue("PackName", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("ResList", _resList);
            info.AddValue("PackName", _packName);
        }

        private List<NameValue> _resList;

        public List<NameValue> ResList
        {
            get { return _resList; }
            set { _resList = value; }
        }

        private string _packName;

        public string PackName
        {
            get { return _packName; }
            set { _packName = value; }
        }

        private string _controlName;
        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }
        #region Barkod
        public static readonly string ILAC_BARKOD = "barkod";
        public static readonly string ILAC_ADI = "adi";
        public static readonly string ILAC_ADET = "adet";
        public static readonly string ILAC_DOZ0 = "doz0";
        public static readonly string ILAC_DOZ1 = "doz1";
        public static readonly string ILAC_PERIYOT0 = "periyot0";
        public static readonly string ILAC_PERIYOT1 = "periyot1";
        public static readonly string ILAC_RAPOR = "rapor";
        #endregion
        private string barcodeElementId;

        public string BarcodeElementId
        {
            get
            {
                return barcodeElementId;
            }
            set
            {
                barcodeElementId = value;
            }
        }

        #region RAY
        private string _eName;

        public string EName
        {
            get { return _eName; }
            set { _eName = value; }
        }
        private string _eValue;


        public string EValue
        {
            get { return _eValue; }
            set { _eValue = value; }
        }
        #endregion

        /// <summary>
        /// Returns the value of the first entry whose Name equals fieldName by case-sensitive
        /// comparison, or null when ResList is null or nothing matches.
        /// </summary>
        public string GetResValue(string fieldName)
        {
            return ResList?.Find(x => x.Name.Equals(fieldName))?.Value;
        }

        /// <summary>
        /// Requires a non-null ResList. With entries [a=1], setting a to 2 rewrites that entry,
        /// while setting b to 3 appends a new one, so names stay unique if only this method adds
        /// them.
        /// </summary>
        public void SetResValue(string fieldName, string value)
        {
            var entry = ResList.FirstOrDefault(x => x.Name == fieldName);
            if (entry == null)
            {
                ResList.Add(new NameValue(fieldName, value));
                return;
            }
            entry.Value = value;
        }
    }
}
