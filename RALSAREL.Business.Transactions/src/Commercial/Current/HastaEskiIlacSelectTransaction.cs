/*
 * Lists a patient's earlier medication records between two dates by calling
 * fun_hasta_eski_ilac_view_select with the request's id and date bounds. Rows of the first
 * returned table are mapped to ralsarel_view_dozaj_takip_recete_kontrol items in SelectedAllItem.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class HastaEskiIlacSelectTransaction: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // Any other request type makes the cast yield null; the parameter lines then throw,
            // and the response reports failure.
            ObjectSelectByDateAndIdRequest request = RequestMessage as ObjectSelectByDateAndIdRequest;

            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_hasta_id", request.id);
                parameters.AddNewParameter("_baslangic", request.tarihBaslangic);
                parameters.AddNewParameter("_bitis", request.tarihBitis);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_hasta_eski_ilac_view_select", parameters);
                // When no rows return, SelectedAllItem keeps its default and the call still counts
                // as successful.
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_dozaj_takip_recete_kontrol>(result.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
