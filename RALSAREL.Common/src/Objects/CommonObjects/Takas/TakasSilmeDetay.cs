/*
 * One product line in a takas deletion summary: its name, quantity and MfAdet count.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Takas
{
    public class TakasSilmeDetay
    {
        public string UrunAdi { get; set; }
        public int UrunAdet { get; set; }
        public int MfAdet { get; set; }
    }
}
