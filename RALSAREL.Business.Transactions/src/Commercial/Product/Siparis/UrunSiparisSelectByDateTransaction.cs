/*
 * Lists ralsarel_view_urun_siparis rows from fun_urun_siparis_select_bydate. Results are filtered
 * by a date range plus ilac tipi, firma id and depo id taken from the request. The five values are
 * bound as named parameters, and the first result table is mapped into an array on
 * SelectedAllItem. The class does not override FunctionType or OperationType.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisSelectByDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request is cast with as and read inside the try, so a request of another type
            // ends in a failed response rather than an exception.
            UrunSiparisSelectByDateRequest RequestMetod = RequestMessage as UrunSiparisSelectByDateRequest;
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = new ParameterBag();
                parametreler.AddNewParameter("_start_date", RequestMetod.StartDate);
                parametreler.AddNewParameter("_end_date", RequestMetod.EndDate);
                parametreler.AddNewParameter("_ilac_tipi", RequestMetod.IlacTipi);
                parametreler.AddNewParameter("_firma_id", RequestMetod.FirmaId);
                // Every filter is passed as the request holds it. How an empty or zero filter
                // value is treated is left to the database function.
                parametreler.AddNewParameter("_depo_id", RequestMetod.DepoId);


                ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_select_bydate", parametreler);
                // Success and SelectedAllItem are set only when the result bag has a value;
                // otherwise both keep the response's initial values.
                if (resultbag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.SelectedAllItem = resultbag.FirstTable.MapMultipleObjectToArray<DataBaseTypes.ralsarel_view_urun_siparis>();

                }

                   
            }
            catch (Exception x)
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
