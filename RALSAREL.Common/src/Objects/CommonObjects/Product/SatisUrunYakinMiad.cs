/*
 * Describes a product with its miad date and, optionally, one equivalent product with its own
 * date, and renders both as one tooltip string. GenerateToolTipText builds one line per product
 * with a padded label, the name, a red bold date and the shelf place. It then orders the lines so
 * the earlier date comes first.
 */
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    public class SatisUrunYakinMiad
    {
        public int SeciliUrunId { get; set; }
        public string UrunAdi { get; set; }
        public string RafYeri { get; set; }
        public string EsdegerGrubu { get; set; }
        public DateTime Miad { get; set; }
        public SatisUrunYakinMiad EsdegerUrunYakinMiad { get; set; }


        /// <summary>
        /// Ürün yakın miad ve eşdeğeri için tooltip text oluşturur.
        /// </summary>
        public string GenerateToolTipText()
        {
            string tooltipText = "";
            // While Miad is still DateTime.MinValue, the default, the product's own line is left
            // out.
            if (this.Miad != DateTime.MinValue)
            {
                // {0,-23} pads the label to 23 characters so both labels line up; the date format
                // is exactly 10 characters, so its width of 10 adds no padding.
                tooltipText = $"{String.Format("{0,-23}", "Miadı Yakın Ürün")}: <b>{UrunAdi}</b>, <b><color=red>{this.Miad.ToString("dd.MM.yyyy"),10}</color></b><br><br>";
                tooltipText += string.IsNullOrEmpty(RafYeri) ? "" : $", {RafYeri}";
            }

            if (EsdegerUrunYakinMiad != null)
            {
                // The equivalent's date is not checked against MinValue, so it is printed whenever
                // the equivalent is set.
                string esdegerUrunTooltip = $"{String.Format("{0,-23}", "Miadı Yakın Eşdeğeri")}: {EsdegerUrunYakinMiad.UrunAdi}, <b><color=red>{EsdegerUrunYakinMiad.Miad.ToString("dd.MM.yyyy"),10}</color></b><br><br>";
                esdegerUrunTooltip += string.IsNullOrEmpty(EsdegerUrunYakinMiad.RafYeri) ? "" : $", {EsdegerUrunYakinMiad.RafYeri}";

                // If the equivalent's Miad is later, its line goes after the product's; if it is
                // earlier or equal, its line goes first.
                if (EsdegerUrunYakinMiad.Miad > this.Miad)
                {
                    tooltipText += esdegerUrunTooltip;
                }
                else
                {
                    tooltipText = esdegerUrunTooltip + tooltipText;
                }
            }
            // The leading <br> is always added, so when neither line is built the result is just
            // "<br>".
            return $"<br>{tooltipText}";
        }
    }
}
