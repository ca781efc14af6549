/*
 * Brings stored exchange rates in line with the request. A non-empty KurList is sent to
 * fun_kur_bilgi_insertupdate_list as parallel lists of codes, values and names, together with the
 * current time. A null or empty list calls fun_kur_bilgi_delete instead, clearing the rates.
 * Success is reported whenever the chosen call returns. Exceptions are caught and reported as
 * failure, including the null dereference from a request of another type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KurBilgiInsertUpdateListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            KurBilgiInsertUpdateListRequet insertRequest = RequestMessage as KurBilgiInsertUpdateListRequet;
            KurBilgiInsertUpdateListResponse response = new KurBilgiInsertUpdateListResponse();


            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();


            try
            {

                if (insertRequest.KurList != null && insertRequest.KurList.Count > 0)
                {
                    ParameterBag prm = new ParameterBag();
                    // The three lists are matched by position, so KurDeger must hold one value per
                    // KurList entry in the same order. The values come from a separate request
                    // property, not from the KurList items.
                    prm.AddNewParameter("_kur_sembol_list", insertRequest.KurList.Select(x => x.Kod).ToList());
                    prm.AddNewParameter("_kur_deger_list", insertRequest.KurDeger);
                    prm.AddNewParameter("_kur_adi_list", insertRequest.KurList.Select(x => x.Isim).ToList());
                    // DateTime.Now is the server's local time at the moment of the call.
                    prm.AddNewParameter("_tarih", DateTime.Now);

                    CommandExecuter.ExecuteSpReader("fun_kur_bilgi_insertupdate_list",prm);
                }
                else
                {
                    CommandExecuter.ExecuteSpReader("fun_kur_bilgi_delete");//Hiç bilgi gelmemiş ise kur bilgisini tamamen temizlemek için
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
