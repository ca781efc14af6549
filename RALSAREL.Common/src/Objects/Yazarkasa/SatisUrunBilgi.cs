/*
 * One product line of a sale with count, totals, discount values, KdvOran, a KalemUrunTipi and the
 * IkpElden flag.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public class SatisUrunBilgi
    {
        public string UrunAdi { get; set; }
        public int UrunId { get; set; }
        public string UrunPlu { get; set; }
        public int UrunAdet { get; set; }
        /// <summary>
        /// ToplamTutar is not derived here from IskontosuzTutar or the Iskonto values, and each is
        /// set on its own.
        /// </summary>
        public decimal ToplamTutar { get; set; }
        public int DeptartmentNo { get; set; }
        public decimal IskontosuzTutar { get; set; }
        public decimal IskontoOran { get; set; }
        public decimal IskontoTutar { get; set; }
        public string UrunBarkod { get; set; }
        public decimal KdvOran { get; set; }
        public KalemUrunTipi UrunTipi { get; set; }
        /// <summary>
        /// Defaults to false, which is the state ReceiptData.MaastanToplamTutar counts for IKP
        /// lines.
        /// </summary>
        public bool IkpElden { get; set; } = false;
        public int IslemNo { get; set; }
        /// <summary>
        /// Leaves IskontoOran, IskontoTutar and IslemNo out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("UrunId:{0}, UrunAdi:{1}, UrunPlu:{2}, UrunAdet:{3}, ToplamTutar:{4}, DeptartmentNo:{5}, IskontosuzTutar:{6}, UrunBarkod:{7}, KdvOran:{8}, UrunTipi:{9}, IkpElden:{10} ",
                UrunId, UrunAdi, UrunPlu, UrunAdet, ToplamTutar, DeptartmentNo, IskontosuzTutar, UrunBarkod, KdvOran, UrunTipi, IkpElden);
        }
    }

}
