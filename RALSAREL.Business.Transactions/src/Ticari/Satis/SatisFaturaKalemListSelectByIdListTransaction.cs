/*
 * Loads sale invoice line items for a list of invoice ids and attaches to each line the QR codes
 * recorded as sold for it. One stored-function call returns all lines, then one more call per line
 * fetches that line's QR codes through the same command executer, so N lines cost N+1 database
 * calls. The line list and the success flag are set only when the first result has a value; any
 * exception marks the response as failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaKalemListSelectByIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The cast uses as, so a request of another type becomes null; the check below then
            // calls the function without an _id_list parameter instead of throwing.
            var request = requestMessage as SatisFaturaListSelectByIdListRequest;
            var response = new SatisFaturaKalemGetByFaturaIdResponse();
            var kalemList = new List<SatisFaturaKalemler>();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                var hBag = new ParameterBag();
                if (request != null)
                {
                    hBag.AddNewParameter("_id_list", request.SatisFaturaIdList);
                }
                var data = manager.ExecuteSpReader("fun_satis_fatura_kalem_selectby_fatura_id_list", hBag);
                if (data.HasValue)
                {
                    foreach (ralsarel_tbl_satis_fatura_kalem row in MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>(data.FirstTable))
                    {
                        SatisFaturaKalemler item = new SatisFaturaKalemler();
                        item.SatisKalemBilgi = row;
                        #region Qr Code Getir
                        ParameterBag qrparb = new ParameterBag();
                        qrparb.AddNewParameter("_satis_fatura_kalem_id", row.id);
                        // One query per line, keyed by the line's own id, so the cost grows with
                        // the number of lines returned.
                        var qrdata = manager.ExecuteSpReader("fun_satilan_qr_by_kalem_id", qrparb);
                        if (qrdata.HasValue)
                        {
                            item.QrCodeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(qrdata.FirstTable).ToList();
                        }
                        else
                        {
                            // An empty list rather than null lets callers enumerate QrCodeList on
                            // every line without a null check.
                            item.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        }
                        #endregion
                        kalemList.Add(item);
                    }
                    response.SatisFaturaKalemler = kalemList;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
