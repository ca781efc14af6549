/*
 * Loads emanet records for a list of ids through fun_emanet_qr_select_list. Each row is wrapped in
 * an Emanet whose emanetBilgi is the row, while its qrCode is not filled here. It shares
 * EmanetSelectByQrRequest with EmanetQrKodListControlTransaction.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Linq;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetSelectByQrCodeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetSelectByQrRequest request = (RequestMessage as EmanetSelectByQrRequest);
            EmanetSelectByQrResponse response = new EmanetSelectByQrResponse();

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_id_list", request.idList, false);

                var result = exec.ExecuteSpReader("fun_emanet_qr_select_list", bag);

                // The list is created only when rows exist. With no rows, EmanetList is not
                // assigned here at all, rather than set to an empty list.
                if (result.HasValue)
                {
                    response.EmanetList = new List<Emanet>();
                    foreach (var item in MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_emanet>(result.FirstTable).ToList())
                    {
                        Emanet emanet = new Emanet() { emanetBilgi = item};
                        response.EmanetList.Add(emanet);
                    }
                }

                // Skipped when an exception occurs, because the empty catch returns the response
                // without setting it.
                response.IsTransactionSuccess = true;
            }
            catch(Exception ex)
            {

            }

            return response;
        }
    }
}
