/*
 * Fetches the QR code records for a list of invoice ids through one stored function and returns
 * them as a list on the response. Failures only set IsTransactionSuccess to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis.SatisIade
{
    public class SatisIadeKarekodSelectByFaturaIdListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Returns the QR codes recorded on the given returned invoices, fetched in one call with
        /// the whole id list.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // req is dereferenced only inside the try, so a null or wrongly typed request ends in
            // the catch and reports failure.
            SatisIadeKarekodSelectRequest req = RequestMessage as SatisIadeKarekodSelectRequest;
            SatisIadeKarekodSelectResponse res = new SatisIadeKarekodSelectResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag pSelectObject = new ParameterBag();
                pSelectObject.AddNewParameter("_fatura_id_list", req.FaturaIdList);

                // The rows are mapped straight into ralsarel_tbl_qr_kod, so the function's column
                // names must match that type's fields.
                ResultBag resultBag = comExe.ExecuteSpReader("fun_satis_iade_qr_code_select_by_fatura_id_list", pSelectObject);

                if (resultBag.HasValue)
                {
                    // With no rows SatisIadeQrKodList keeps its default value; success is still
                    // reported.
                    res.SatisIadeQrKodList = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_qr_kod>(resultBag.FirstTable).ToList();
                }

                res.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is neither logged nor copied into the response, so this flag is
                // the only sign of the failure.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
