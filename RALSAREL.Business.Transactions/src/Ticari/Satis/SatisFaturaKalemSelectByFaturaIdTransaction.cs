/*
 * Builds the detailed line list for one sale invoice: each line row is wrapped with its total
 * discount, its last purchase unit cost and its sold QR codes. The lines come from one
 * stored-function call; then, for every line, a cost lookup through MustahzarHelper and a QR query
 * through the shared executer follow. The list and the success flag are set only when the line
 * query has a value; any exception, including one from a null request, marks failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaKalemSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaKalemGetByFaturaIdRequest;
            var response = new SatisFaturaKalemGetByFaturaIdResponse();
            var kalemList = new List<SatisFaturaKalemler>();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                var data = manager.ExecuteSpReader("fun_satis_fatura_kalem_get_by_fatura_id", hBag);
                if (data.HasValue)
                {
                    foreach (ralsarel_tbl_satis_fatura_kalem row in MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>(data.FirstTable))
                    {
                        SatisFaturaKalemler item = new SatisFaturaKalemler();
                        item.SatisKalemBilgi = row;
                        // Total line discount is the undiscounted total minus the gross total left
                        // after the general discount, e.g. 120.00 - 95.50 gives 24.50.
                        item.ToplamKalemIskontoTutar = item.SatisKalemBilgi.toplam_iskontosuz_tutar - item.SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        // Cost is looked up for the line's product as of the date the request
                        // supplies, so this adds one more call per line besides the QR query.
                        item.SonAlimBirimMaliyet = MustahzarHelper.SonGirisMaliyetGetir(row.urun_id, request.SatisTarihSonAlimMaliyetIcin);
                        item.urun_id = row.urun_id;

                        #region Qr Code Getir
                        ParameterBag qrparb = new ParameterBag();
                        qrparb.AddNewParameter("_satis_fatura_kalem_id", row.id);
                        var qrdata = manager.ExecuteSpReader("fun_satilan_qr_by_kalem_id", qrparb);
                        if (qrdata.HasValue)
                        {
                            item.QrCodeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(qrdata.FirstTable).ToList();
                        }
                        else
                        {
                            // An empty list keeps QrCodeList non-null for lines with no sold QR
                            // codes.
                            item.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        }
                        #endregion

                        kalemList.Add(item);
                    }

                    response.SatisFaturaKalemler = kalemList;
                    response.IsTransactionSuccess = true;
                }
            }
            catch(Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
