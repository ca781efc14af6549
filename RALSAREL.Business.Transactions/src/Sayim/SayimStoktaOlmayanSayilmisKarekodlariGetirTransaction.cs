/*
 * Fetches QR codes that were counted but are not in stock and returns them as
 * ralsarel_view_karekod_bilgi records. fun_sayim_stokta_olmayip_sayilan_karekodlar is called with
 * an empty parameter bag, and its rows are mapped to the counting view type.
 * KarekodListesiDonustur then copies each row into the general QR-code view type. The request
 * argument is not read.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimStoktaOlmayanSayilmisKarekodlariGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            SayimStoktaOlmayanSayilmisKarekodlarResponse response = new SayimStoktaOlmayanSayilmisKarekodlarResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var p = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
              
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_stokta_olmayip_sayilan_karekodlar", p);
                if (resultExecuter.HasValue)
                {
                    var listeHam = MappingHelper.MapMultipleObject<ralsarel_view_sayim_karekod_bilgi>(resultExecuter.FirstTable);
                    response.StoktaOlmayipSayilmamisKarekodlar = KarekodListesiDonustur(listeHam);

                }
                // Success is true whether or not rows came back; only an exception sets it false.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Copies eleven fields per item, renaming qr_kod_id to qr_code_id; any other field on the
        /// target type keeps its default. A null or empty input gives a new empty list, never null,
        /// so the result can be enumerated directly.
        /// </summary>
        private List<ralsarel_view_karekod_bilgi> KarekodListesiDonustur(List<ralsarel_view_sayim_karekod_bilgi> stoktaOlmayipSayilmamisKarekodlar)
        {
            if (stoktaOlmayipSayilmamisKarekodlar != null && stoktaOlmayipSayilmamisKarekodlar.Count > 0)
            {
                return stoktaOlmayipSayilmamisKarekodlar.Select(x => new ralsarel_view_karekod_bilgi()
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
                    karekod_durum = x.karekod_durum

                }).ToList();
            }
            return new List<ralsarel_view_karekod_bilgi>();
        }
    }
}
