/*
 * Runs the parameterless reporting function rpt_fun_miad_bilgisi_getir and maps the rows of its
 * first table into ralsarel_tbl_qr_kod objects, returned as an array in an
 * ObjectSelectAllResponse; an empty result or an exception yields a false success flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using System.Linq;


namespace RALSAREL.Business.Transactions.Common.QrCode
{
    /// <summary>
    /// Returns the expiry data of all QR codes from a reporting function that takes no parameters.
    /// </summary>
    public class GetAllMiadQrCodesTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The request argument is never read, so callers may pass null.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // The parameter bag stays empty because the function takes no arguments.
                ResultBag result = commandExecuter.ExecuteSpReader("rpt_fun_miad_bilgisi_getir", parameterBag);
                // With no rows, SelectedAllItem is not assigned and the flag is false, so an empty
                // result looks the same as a failed call.
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable).ToArray();
                    response.IsTransactionSuccess = true;

                }
                else
                    response.IsTransactionSuccess = false;
            }
            catch
            {
                // The exception is swallowed without logging; only the false flag reaches the
                // caller.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
