/*
 * Sends a siparis id and its yok listesi to fun_urun_siparis_yok_duzenle as the "_id" and
 * "_yok_listesi" parameters. The result bag is not examined; success means the call returned
 * without an exception. Unlike the neighbouring transactions, a failure here is first passed to
 * SystemHelpers.SaveExceptionLog before the response is marked unsuccessful.
 */
using System;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBBases;


namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisYokEkleTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_id";
        private const string YokListesiColumnField = "_yok_listesi";

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.UrunSiparisIslemleri;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // The request is cast with as and first read inside the try, so a request of another
            // type fails through the catch and is logged there.
            SiparisYokListesiEkleRequest RequestMetod = RequestMessage as SiparisYokListesiEkleRequest;
            SiparisYokListesiEkleResponse Response = new SiparisYokListesiEkleResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = new ParameterBag();
                parametreler.AddNewParameter(IdentifyColumnField, RequestMetod.SiparisId);
                // The list is bound as one value whatever its contents, including empty or null.
                parametreler.AddNewParameter(YokListesiColumnField, RequestMetod.YokListesi);
              

                ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_yok_duzenle", parametreler);
                   Response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Logging runs before the flag is set. If SaveExceptionLog itself throws, that
                // exception leaves this method instead of a failed response being returned.
                SystemHelpers.SaveExceptionLog(ex);
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
