/*
 * Pairs Kod with Tanim; Equals needs both strings to match and returns false for null or any other
 * type, while GetHashCode uses Kod alone, which still agrees with Equals because equal objects
 * share a Kod.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlTeshisDetay
    {
        public string Kod { get; set; }
        public string Tanim { get; set; }

        public MdlTeshisDetay(string kod,string tanim)
        {
            Kod = kod;
            Tanim = tanim;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is MdlTeshisDetay))
            {
                return false;
            }
            return ((MdlTeshisDetay)obj).Kod == Kod && this.Tanim == ((MdlTeshisDetay)obj).Tanim;
        }

        public override int GetHashCode()
        {
            // A null Kod makes this call throw.
            return Kod.GetHashCode();
        }
    }
}
