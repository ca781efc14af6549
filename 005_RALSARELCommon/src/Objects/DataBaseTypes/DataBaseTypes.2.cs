using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <summary>
    /// XmlSerializer needs each derived record listed here to serialize it through the base type.
    /// </summary>
    [XmlInclude(typeof(ralsarel_view_satis_liste_silinenler))]
    [XmlInclude(typeof(ralsarel_view_doktor_satis_liste))]
    [XmlInclude(typeof(ralsarel_view_ek_barkod_karsilastir))]
    [XmlInclude(typeof(ralsarel_view_emanet_detayli_dokum))]
    public class DataBaseTypes : ObjectBase
    {
    }

}
