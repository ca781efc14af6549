/*
 * Loads sales list view rows for a list of invoice ids by calling
 * fun_satis_fatura_view_selectby_id_list and mapping every returned row into FaturaList. Both
 * response lists start empty, so a caller gets empty lists rather than null when nothing matches
 * or the call fails. Success is flagged only when rows come back. Exceptions are swallowed and
 * reported only through IsTransactionSuccess set to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaViewSelectByIdListTransaction : BaseBusinessTransaction
    {
      

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaViewSelectByIdListRequest SatisFaturaViewSelectByIdListRequest = RequestMessage as SatisFaturaViewSelectByIdListRequest;
            SatisFaturaViewSelectByIdListResponse ResponseMessage = new SatisFaturaViewSelectByIdListResponse()
            {
                FaturaKalemList = new List<ralsarel_tbl_satis_fatura_kalem>(),
                FaturaList= new List<ralsarel_view_satis_liste>()
            };
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag bagFaturaSatis = new ParameterBag();
                // The whole id list is sent as one parameter, so all invoices are fetched in a
                // single call.
                bagFaturaSatis.AddNewParameter("_id_list", SatisFaturaViewSelectByIdListRequest.SatisFaturaIdList);
                var cevapSatisFatura = commandExecuter.ExecuteSpReader(
                    "fun_satis_fatura_view_selectby_id_list",
                    bagFaturaSatis);
                // When no rows come back, FaturaList stays the empty list created above and
                // IsTransactionSuccess is not set here.
                if (cevapSatisFatura.HasValue)
                {
                    ResponseMessage.IsTransactionSuccess = true;
                    // Only FaturaList is filled from the result; FaturaKalemList keeps the empty
                    // list from the initializer.
                    ResponseMessage.FaturaList = MappingHelper.MapMultipleObject<ralsarel_view_satis_liste>(cevapSatisFatura.FirstTable).ToList();

                }
            }
            catch (Exception)
            {
                ResponseMessage.IsTransactionSuccess = false;
            }
            return ResponseMessage;
        }

    }
}
