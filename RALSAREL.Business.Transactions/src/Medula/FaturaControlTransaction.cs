/*
 * Checks whether a sales prescription with the given prescription number, and optionally
 * e-prescription number, already exists. One stored function call decides the answer: when it
 * returns rows, the first row is mapped and its fatura_id is returned as RalsarelId. An empty
 * result gives IsExistOrUpdated false with a successful transaction, and any exception gives
 * IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Entegration.MobileServiceEntegration;

namespace RALSAREL.Business.Transactions.Medula
{
    public class FaturaControlTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Argument names of fun_medula_fatura_check.
        /// </summary>
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        private const string CS_PARAMETER_E_RECETE_NO = "_e_recete_no";
        private const string CS_PARAMETER_TARIH = "_islem_tarihi";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ralsarel_tbl_satis_recete fatura = new ralsarel_tbl_satis_recete();
            FaturaControlRequest request = RequestMessage as FaturaControlRequest;
            FaturaControlResponse response = new FaturaControlResponse();

            ICommandExecuter commandExecter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo);
                // The e-prescription number is sent only when present, so the function gets a
                // different set of arguments when it is empty.
                if (!string.IsNullOrEmpty(request.EReceteNo))
                    parameterBag.AddNewParameter(CS_PARAMETER_E_RECETE_NO, request.EReceteNo);

                ResultBag result = commandExecter.ExecuteSpReader("fun_medula_fatura_check", parameterBag);
                if (result.HasValue)
                {
                    // Only the first row is used even if the function returns several.
                    fatura = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(result.FirstTable.Rows[0]);

                    // A null mapping is treated like an empty result: the record counts as absent.
                    if (fatura == null)
                    {
                        response.IsExistOrUpdated = false;
                    }
                    else
                    {
                        response.IsExistOrUpdated = true;
                        response.RalsarelId = fatura.fatura_id;
                    }
                }
                else
                {
                    response.IsExistOrUpdated = false;
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // On failure IsExistOrUpdated and RalsarelId are not set here.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
