/*
 * Loads the sales invoice items recorded for a pair made of an e-prescription number and a
 * prescription number, each with the QR codes sold with it. The request's EReceteNoList must hold
 * the e-prescription number at index 0 and the prescription number at index 1. One stored function
 * returns the items, then one more call per item fetches its QR codes, so the number of calls
 * grows with the number of items. Any exception is caught into a failed response that carries the
 * exception message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaKalemListSelectByEReceteNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var req = requestMessage as SatisFaturaSelectByEReceteNoRequest;

            // The items are returned in the response type used for items by invoice id; the
            // SatisFaturaKalemListResponse below only holds the mapped rows.
            SatisFaturaKalemGetByFaturaIdResponse resp = new SatisFaturaKalemGetByFaturaIdResponse { };
            List<SatisFaturaKalemler> satisFaturaKalemListesi = new List<SatisFaturaKalemler>();

            ICommandExecuter iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var response = new SatisFaturaKalemListResponse();
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_erecete_no", req.EReceteNoList[0]);
                parameterBag.AddNewParameter("_recete_no", req.EReceteNoList[1]);
                var faturaKalems = iExecuter.ExecuteSpReader("fun_satis_fatura_kalem_get_by_recete_no_info", parameterBag);
                // When no rows come back the list stays empty and success is still reported.
                if (faturaKalems.HasValue)
                {
                    response.KalemList = faturaKalems.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>().ToList();
                    foreach (var item in response.KalemList)
                    {
                        SatisFaturaKalemler satisFaturaKalemler = new SatisFaturaKalemler();
                        satisFaturaKalemler.SatisKalemBilgi = item;
                        //ürünlerin qr kodları setleniyor
                        ParameterBag parameterBag1 = new ParameterBag();
                        parameterBag1.AddNewParameter("_satis_fatura_kalem_id", item.id);
                        var data = iExecuter.ExecuteSpReader("fun_satilan_qr_by_kalem_id", parameterBag1);
                        // An item without QR rows gets an empty list rather than null.
                        if (data.HasValue)
                        {
                            satisFaturaKalemler.QrCodeList = data.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>().ToList();
                        }
                        else
                        {
                            satisFaturaKalemler.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        }
                        satisFaturaKalemListesi.Add(satisFaturaKalemler);
                    }
                }
                resp.SatisFaturaKalemler = satisFaturaKalemListesi;
                resp.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                resp.HasErrorMessage = true;
                resp.IsTransactionSuccess = false;
                resp.ErrorMessageText = ex.Message;
                // Logger is called only when it is set; the failure is always reported through the
                // response text.
                Logger?.Error("[SatisFaturaKalemListSelectByEReceteNoTransaction]: erecete_no({0}) ve recete_no({1}) bilgisine göre satış bilgileri getirilirken bir hata ile karşılaşıldı:{2}", req.EReceteNoList[0], req.EReceteNoList[1], ex);
            }

            return resp;
        }
    }
}
