/*
 * Fetches the equivalents of one product through GetMustahzarEsdegerHepsi and flattens the reply's
 * four groups (tam, tamff, yakin and yakinff) into a single UrunList, in that group order. Each
 * reply item is matched to a local record via UrunlerSelector.UrunById using its ambalaj. Status,
 * name and maker come from the reply, while id, stock, prices and currency come from the local
 * record. Every row carries a fixed Form text naming the group it came from. Any exception, such
 * as a null group, ends the walk and returns the response with IsTransactionSuccess false.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using RALSAREL.Common.StaticData.CariSelect;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarEsdegerHepsiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MustahzarEsdegerHepsiResponse resultMessage = new MustahzarEsdegerHepsiResponse();
            try
            {
                // As with the as-cast elsewhere, a request of another type becomes null and the
                // resulting exception lands in the catch.
                var result = GetMustahzarEsdegerHepsi.ExecuteTransaction((RequestMessage as MustahzarEsdegerHepsiRequest).UrunId);
                // The list is created before the loops, so rows added before a later exception
                // stay in the returned response.
                resultMessage.UrunList = new List<MustahzarEsdegerObject>();


                foreach (mustahzar item in result.yanit.tam)
                {
                    // ambalaj is the lookup key; when UrunlerSelector returns null the item is
                    // skipped entirely, so the list can be shorter than the reply.
                    var Urun = UrunlerSelector.UrunById(item.ambalaj);
                    if (Urun != null)
                    {
                        MustahzarEsdegerObject obj = new MustahzarEsdegerObject();
                        obj.Durum = item.durum;
                        obj.Urun = item.tanim;
                        obj.Firma = item.uretici;
                        obj.Form = "Tam(Farmasötik) Eşdeğerler";
                        obj.UrunId = Urun.urun_id;
                        obj.Stok = Urun.stok_miktari;
                        obj.Fiyat = Urun.eczane_fiyat;
                        // In this group a kamu_fiyat of zero or below is stored as 0, e.g. -3
                        // gives 0 and 12.5 stays 12.5; the other three groups copy kamu_fiyat
                        // unchanged.
                        obj.KamuFiyat = Urun.kamu_fiyat > 0 ? Urun.kamu_fiyat : 0;
                        obj.ParaBirim = Urun.para_birim;

                        resultMessage.UrunList.Add(obj);
                    }
                }

                // Same mapping as the loop above, but with its own Form label and no KamuFiyat
                // clamp.
                foreach (mustahzar item in result.yanit.tamff)
                {
                    var Urun = UrunlerSelector.UrunById(item.ambalaj);
                    if (Urun != null)
                    {
                        MustahzarEsdegerObject obj = new MustahzarEsdegerObject();
                        obj.Durum = item.durum;
                        obj.Urun = item.tanim;
                        obj.Firma = item.uretici;
                        obj.Form = "Tam Eşdeğerleri-Farklı Form";
                        obj.UrunId = Urun.urun_id;
                        obj.Stok = Urun.stok_miktari;
                        obj.Fiyat = Urun.eczane_fiyat;
                        obj.KamuFiyat = Urun.kamu_fiyat;
                        obj.ParaBirim = Urun.para_birim;

                        resultMessage.UrunList.Add(obj);
                    }
                }

                // Near equivalents, mapped the same way under their own Form label.
                foreach (mustahzar item in result.yanit.yakin)
                {
                    var Urun = UrunlerSelector.UrunById(item.ambalaj);
                    if (Urun != null)
                    {
                        MustahzarEsdegerObject obj = new MustahzarEsdegerObject();
                        obj.Durum = item.durum;
                        obj.Urun = item.tanim;
                        obj.Firma = item.uretici;
                        obj.Form = "Yakın Eşdeğerler";
                        obj.UrunId = Urun.urun_id;
                        obj.Stok = Urun.stok_miktari;
                        obj.Fiyat = Urun.eczane_fiyat;
                        obj.KamuFiyat = Urun.kamu_fiyat;
                        obj.ParaBirim = Urun.para_birim;

                        resultMessage.UrunList.Add(obj);
                    }
                }

                foreach (mustahzar item in result.yanit.yakinff)
                {
                    var Urun = UrunlerSelector.UrunById(item.ambalaj);
                    if (Urun != null)
                    {
                        MustahzarEsdegerObject obj = new MustahzarEsdegerObject();
                        obj.Durum = item.durum;
                        obj.Urun = item.tanim;
                        obj.Firma = item.uretici;
                        obj.Form = "Yakın Eşdeğerleri-Farklı Form";
                        obj.UrunId = Urun.urun_id;
                        obj.Stok = Urun.stok_miktari;
                        obj.Fiyat = Urun.eczane_fiyat;
                        obj.KamuFiyat = Urun.kamu_fiyat;
                        obj.ParaBirim = Urun.para_birim;

                        resultMessage.UrunList.Add(obj);
                    }
                }

                // Success is set only after all four groups are walked, even when no item matched
                // and UrunList is empty.
                resultMessage.IsTransactionSuccess = true;
            }
            catch
            {
                resultMessage.IsTransactionSuccess = false;
            }

            return resultMessage;
        }
    }
}
