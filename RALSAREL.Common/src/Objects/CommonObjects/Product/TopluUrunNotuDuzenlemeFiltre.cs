/*
 * Filter for bulk note editing: text a note must contain, text it must not contain, and flags for
 * a missing note and for note kinds.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    public class TopluUrunNotuDuzenlemeFiltre
    {
        public string UrunNotuIceren { get; set; }
        public string UrunNotuIcermeyen { get; set; }
        public bool UrunNotuOlmayan { get; set; }
        public bool EczaciNotuOlan { get; set; }
        public bool MedulaNotuOlan { get; set; }
    }
}
