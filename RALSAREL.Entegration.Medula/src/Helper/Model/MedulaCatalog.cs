using System.Xml.Serialization;

namespace RALSAREL.Entegration.Medula.Helper.Model
{
    // The parsing catalog read from the catalog file (MedulaUrls.mXmlPath) by XmlHelper. A target
    // names HTML elements by tag and attributes and says which value to take from them; a
    // targetpack repeats its targetblock for every row of a table; a catalog gathers the targets
    // and packs of one page.

    [XmlRoot("medula")]
    public class medula
    {
        /// <summary>
        /// XmlSerializer picks the item type from each element's name, so items keeps the file's
        /// element order with mixed types. Readers must test each item's type. Elements with any
        /// other name are skipped.
        /// </summary>
        [XmlElement("catalog", typeof(catalog))]
        [XmlElement("page", typeof(page))]
        [XmlElement("target", typeof(target))]
        [XmlElement("targetpack", typeof(targetpack))]
        [XmlElement("targetcounter", typeof(targetcounter))]
        public object[] items;

        /// <summary>
        /// A single optional element that stays null when the file has none.
        /// </summary>
        public faturaturleri faturaturleri;
    }

    public class catalog
    {
        [XmlAttribute] public string name;
        public webprop webprop;
        public catalogprop catalogprop;
        public rxprop rxprop;
        /// <summary>
        /// There is no wrapper element, so target and targetpack children sit directly under
        /// catalog. Neither array has an initializer, so a catalog built in code holds null here.
        /// </summary>
        [XmlElement("target")] public target[] target;
        [XmlElement("targetpack")] public targetpack[] targetpack;
    }

    public class webprop
    {
        public rxurl rxurl;
        public rxresult rxresult;
    }

    public class rxurl
    {
        public target target;
        public string value;
    }

    public class rxresult
    {
        public target target;
        public string value;
    }

    public class catalogprop
    {
        public target checktarget;
        public string checkvalue;
        public target filenametarget;
    }

    public class rxprop
    {
        public target isSaved;
    }

    public class target
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string tag;
        [XmlAttribute] public string contains;
        /// <summary>
        /// Starts as an empty array rather than null, like targetblock and faturaturu.
        /// </summary>
        [XmlElement("attribute")] public attribute[] attributes = new attribute[0];
        /// <summary>
        /// Starts non-null, and so does its data, so target.get.data can be read on a new target
        /// without null checks. regex has no such default.
        /// </summary>
        public targetget get = new targetget();
        public regex regex;
    }

    public class attribute
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string value = "";
    }

    public class targetget
    {
        [XmlElement("target")] public target[] targets;
        public data data = new data();
    }

    /// <summary>
    /// type: intag (inner HTML), attribute (the attribute named by aim), checked (whether aim is
    /// present); the value goes out under eysname / eysdispname.
    /// </summary>
    public class data
    {
        [XmlAttribute] public string type;
        [XmlAttribute] public string aim;
        [XmlAttribute] public string eysname;
        [XmlAttribute] public string eysdispname;
        /// <summary>
        /// Parsed as an XML boolean, so only true, false, 1 or 0 are accepted. When the attribute
        /// is absent the field stays false.
        /// </summary>
        [XmlAttribute] public bool isreverse;
    }

    public class regex
    {
        [XmlAttribute] public string start;
        [XmlAttribute] public string end;
        [XmlAttribute] public string regextype;
    }

    public class htmltarget
    {
        public target target;
    }

    public class targetpack
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string targetpackname;
        public htmltarget htmltarget;
        public string looptag;
        public string loopattribute;
        public string loopattributeval;
        public string looppattern;
        public string loopextraname;
        public string loopextravalue;
        /// <summary>
        /// This list is wrapped: one targetblock element whose target children fill the array. The
        /// target list on catalog has no wrapper.
        /// </summary>
        [XmlArray("targetblock"), XmlArrayItem("target")] public target[] targetblock = new target[0];
    }

    public class targetcounter
    {
        [XmlAttribute] public string name;
        public htmltarget htmltarget;
        public string looptag;
        public string loopattribute;
        public string loopattributeval;
        public string looppattern;
        public string targetname;
        public string targetvalue;
    }

    public class page
    {
        [XmlAttribute] public string name;
        public pageVerification pageVerification;
    }

    public class pageVerification
    {
        public target target;
        public string value;
    }

    public class faturaturleri
    {
        [XmlElement("faturaturu")] public faturaturu[] faturaturu = new faturaturu[0];
    }

    public class faturaturu
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string value;
    }
}
