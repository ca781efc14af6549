/*
 * Sends the GTIN, maximum date and count lists of a YakinMiadQrRequest to the database function
 * fun_min_miad. The resulting ralsarel_tbl_qr_kod rows are returned in a YakinMiadQrResponse.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Common;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class YakinMiadliQrCodeGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as YakinMiadQrRequest;
           
            YakinMiadQrResponse respMssage = new YakinMiadQrResponse();

            var bLayer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_gtin_list", msg.GtinList);
                // The dates are sent as an array through AddNewParameterSpecialType with
                // SpecialTypes.Array, while the other two lists use plain AddNewParameter. A null
                // MaxMiadList makes ToArray throw, and the catch reports that as a failure.
                parameters.AddNewParameterSpecialType("_max_miad_list", msg.MaxMiadList.ToArray(), SpecialTypes.Array);
                parameters.AddNewParameter("_adet_list", msg.AdetList);

                var resultBag = bLayer.ExecuteSpReader("fun_min_miad",parameters);
                // Success is set only when a result came back; an empty result leaves both the
                // list and the flag as created.
                if (resultBag.HasValue)
                {
                    respMssage.YakinMiadList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    respMssage.IsTransactionSuccess = true;
                }
                
            }
            catch (Exception ex)
            {
                // The exception is neither logged nor copied to the response.
                respMssage.IsTransactionSuccess = false;
            }
            return respMssage;
        }
    }
}
