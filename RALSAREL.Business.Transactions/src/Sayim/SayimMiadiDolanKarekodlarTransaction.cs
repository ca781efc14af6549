/*
 * Runs the stored function fun_sayim_sayilmis_miadi_dolan_urunler, maps its first result table
 * into ralsarel_view_sayim_karekod_bilgi rows, and converts them with KarekodListesiDonustur
 * before placing them on a SayimMiadiDolmusUrunlerResponse. The conversion runs only when the
 * executer reports a value. Any exception from the query, the mapping or the conversion becomes
 * IsTransactionSuccess false instead of propagating.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Sayim
{
    /// <summary>
    /// Lists counted items whose expiry has passed, reshaped into the general QR-code view type.
    /// </summary>
    public class SayimMiadiDolanKarekodlarTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new SayimMiadiDolmusUrunlerResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // No filter is sent, so which items are returned depends only on the procedure.
                ParameterBag paramBag = new ParameterBag();
                var result = db.ExecuteSpReader("fun_sayim_sayilmis_miadi_dolan_urunler", paramBag);

                // With no result set MiadiDolanUrunler is left unassigned while success is still
                // reported.
                if (result.HasValue)
                {
                    List<ralsarel_view_sayim_karekod_bilgi> miadiDolanSayilmisUrunler =
                        MappingHelper.MapMultipleObject<ralsarel_view_sayim_karekod_bilgi>(result.FirstTable);

                    // The response holds ralsarel_view_karekod_bilgi, so the rows are converted
                    // here; for example, two mapped rows give two converted items in the same
                    // order.
                    response.MiadiDolanUrunler = KarekodListesiDonustur(miadiDolanSayilmisUrunler);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception) 
            { 
                response.IsTransactionSuccess = false;
            }
            
            return response;
        }

        /// <summary>
        /// Copies each count row field by field into the QR-code view; an empty or null input gives
        /// an empty list, never null.
        /// </summary>
        private List<ralsarel_view_karekod_bilgi> KarekodListesiDonustur(List<ralsarel_view_sayim_karekod_bilgi> miadiDolanSayilmisUrunler)
        {
            if (miadiDolanSayilmisUrunler == null || miadiDolanSayilmisUrunler.Count == 0)
            {
                return new List<ralsarel_view_karekod_bilgi>();
            }

            // Only qr_kod_id changes name, to qr_code_id; the other ten copied properties keep
            // their names. A null element would throw inside this lambda, and the catch in
            // ExecuteTransaction turns that into failure.
            return miadiDolanSayilmisUrunler.Select(x => new ralsarel_view_karekod_bilgi
            {
                urun_id = x.urun_id,
                qr_code_id = x.qr_kod_id,
                global_ticaret_numarasi = x.global_ticaret_numarasi,
                miad = x.miad,
                parti_numarasi = x.parti_numarasi,
                seri_numarasi = x.seri_numarasi,
                bulundugu_yer = x.bulundugu_yer,
                durum = x.durum,
                manuel_karekod = x.manuel_karekod,
                urun_adi = x.urun_adi,
                karekod_durum = x.karekod_durum,
            }).ToList();
        }
    }

}
