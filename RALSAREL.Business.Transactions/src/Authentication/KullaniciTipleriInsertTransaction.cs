/*
 * Inserts a new user type by passing the request's parent type id and name to
 * fun_kullanici_tipleri_insert. Success is set only when the call returns a result. A null or
 * wrongly typed request skips the call, and any exception yields a failed response.
 */
using System;
using System.Data.SqlClient;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullaniciTipleriInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.UserGrupDefinition; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Insert; }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            KullaniciTipiInsertRequest req = requestMessage as KullaniciTipiInsertRequest;
            KullaniciTipiInsertResponse res = new KullaniciTipiInsertResponse();
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag paramBag = new ParameterBag();


                if (req != null)
                {
                    // These parameter names have no leading underscore, unlike the "_id"
                    // parameters in the delete and select-by-id transactions, and they must match
                    // the function's argument names.
                    paramBag.AddNewParameter("ana_grup_id", req.AnaTipId);
                    paramBag.AddNewParameter("grup_adi", req.TipAdi);
                    var result = executer.ExecuteSpReader("fun_kullanici_tipleri_insert", paramBag);
                    // When no result comes back, IsTransactionSuccess keeps whatever value the new
                    // response was constructed with.
                    if (result.HasValue)
                    {
                        res.IsTransactionSuccess = true;
                    }
                }
            }
            catch (Exception)
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
