/*
 * Runs the fun_rpt_sepet_urun_analiz report for one urun over a date range. The first result table
 * is mapped into an array of typ_sepet_urun_bilgi on ResultList. The request supplies the urun id
 * and the start and end dates, which are bound as named parameters. Exceptions inside the try mark
 * the response failed.
 */
using System;

using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisDurumAnalizTransaction : BaseBusinessTransaction
    {
        

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunSiparisDurumAnalizRequest RequestMetod = RequestMessage as UrunSiparisDurumAnalizRequest;
            UrunSiparisDurumAnalizResponse Response = new UrunSiparisDurumAnalizResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = new ParameterBag();
                parametreler.AddNewParameter("_urun_id", RequestMetod.UrunId);
                parametreler.AddNewParameter("_start_date", RequestMetod.StartDate);
                // The dates are passed as given. Nothing here checks that the start precedes the
                // end or fills in a missing bound.
                parametreler.AddNewParameter("_end_date", RequestMetod.EndDate);


                ResultBag resultbag = executer.ExecuteSpReader("fun_rpt_sepet_urun_analiz", parametreler);
                // IsTransactionSuccess becomes true only when the result bag has a value. An empty
                // result leaves both it and ResultList at the response's initial values.
                if (resultbag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.ResultList = resultbag.FirstTable.MapMultipleObjectToArray<DataBaseTypes.typ_sepet_urun_bilgi>();
                    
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
