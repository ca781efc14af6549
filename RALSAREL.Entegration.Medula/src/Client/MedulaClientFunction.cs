/*
 * Looks up one patient record by the tckn value through a business transaction run by the
 * inherited CallTransaction.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;


namespace RALSAREL.Entegration.Medula.Client
{
  public class MedulaClientFunction:RalsarelFunction
    {
      public ralsarel_tbl_cari_hasta HastaGetir(string tckn)
      {
          var requestData = new PatientBtTCKNRequest { tckn = tckn };

          // Null is returned when the response is null, of another type (the as cast yields null),
          // or not successful.
          var response = CallTransaction<PatientCurrentSelectByTCKNTransaction>(requestData) as PatientBtTCKNResponse;
          if (response != null && response.IsTransactionSuccess)
          {
              return response.hasta_bilgi;
          }
          return null;
      }
    }
}
