/*
 * A data contract row for a grid, with identifiers, patient and doctor text, and bool flags.
 * SonlandirilmisReceteMi and KagitReceteMi each have a matching Text member, and nothing here
 * keeps each pair in step.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class ReceteGridObject
    {
        /// <summary>
        /// Sets the two flags to false, which is already their default. DataContractSerializer
        /// skips this constructor, so absent members also end up false.
        /// </summary>
        public ReceteGridObject()
        {
            this.OzelKosul = false;
            this.MedulaUyari = false;
        }
        [DataMember]
        public string erecete_no { get; set; }
        [DataMember]
        public string recete_no { get; set; }
        [DataMember]
        public string hasta { get; set; }
        [DataMember]
        public bool OzelKosul { get; set; }
        [DataMember]
        public bool MedulaUyari { get; set; }
        [DataMember]
        public string Tckn { get; set; }
        [DataMember]
        public bool MedulaNotVarMi { get; set; }
        [DataMember]
        public bool NotKontrolEdildiMi { get; set; }
        /// <summary>
        /// Has no DataMember, so BarkodluRecete is not serialized and reads false on the receiving
        /// side.
        /// </summary>
        public bool BarkodluRecete { get; set; }
        [DataMember]
        public bool ReceteKontrolEdildiMi { get; set; }
        [DataMember]
        public string ReceteNotu { get; set; }
        [DataMember]
        public string AtananKullanici { get; set; }
        [DataMember]
        public bool SonlandirilmisReceteMi { get; set; }
        [DataMember]
        public bool KagitReceteMi { get; set; }
        [DataMember]
        public string SonlandirilmisReceteText { get; set; }
        [DataMember]
        public string KagitReceteText { get; set; }
        /// <summary>
        /// ReceteId is the only int; erecete_no and recete_no are strings.
        /// </summary>
        [DataMember]
        public int ReceteId { get; set; }
        [DataMember]
        public string SutUyariHarf { get; set; }
        [DataMember]
        public string DoktorAdi { get; set; }

        [DataMember]
        public string Grup { get; set; }

    }
}
