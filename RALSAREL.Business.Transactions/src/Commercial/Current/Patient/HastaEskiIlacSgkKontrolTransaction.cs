/*
 * Sends a product id list, a prescription number and a TCKN to a database function. Each row of
 * the first result table is mapped into a TypeMedulaEskiIlac item, and the items are collected
 * into IlacList. The executer is always newly built, and any exception is reported only as
 * IsTransactionSuccess = false.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class HastaEskiIlacSgkKontrolTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var _request = RequestMessage as HastaEskiIlacSgkKontrolRequest;
            var _response = new HastaEskiIlacSgkKontrolResonse();
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                // UrunIdList goes in as a single parameter value, exactly as the request holds it.
                parameterBag.AddNewParameter("_urun_id_list", _request.UrunIdList);
                parameterBag.AddNewParameter("_recete_no", _request.ReceteNo);
                parameterBag.AddNewParameter("_tckn", _request.Tckn);
                ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_eski_ilac_sgk_kontrol", parameterBag);
                if (resultBag.HasValue)
                {
                    // Success is set before mapping, so a mapping failure is caught and flips the
                    // flag back to false. If no rows are returned, IlacList stays unset.
                    _response.IsTransactionSuccess = true;
                    _response.IlacList = MappingHelper.MapMultipleObjectToCollection<TypeMedulaEskiIlac>(resultBag.FirstTable).ToList();
                }
            }
            catch (Exception)
            {
                _response.IsTransactionSuccess = false;
            }

            return _response;
        }
    }
}
