/*
 * Loads every campaign product group from fun_kampanya_urun_grup_selectall. For each group it runs
 * ProductSelectByKampanyaUrunGrupTransaction with the group's id to fill the group's urunler
 * collection. The request is used only for its Header, which each nested request carries. Groups
 * are processed one after another, so the calls grow with the list: one for the groups plus one
 * per group. A failed or empty nested lookup leaves that group's urunler unset rather than failing
 * the whole transaction.
 */
#region [Using library...]
using System.Collections.ObjectModel;
//
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Business.Transactions.Commercial.Product;
#endregion

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaUrunGrupSelectAllTransaction : BaseBusinessTransaction
    {

        #region [// METHOD: KampanyaUrunGrupSelectAllTransaction ()]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KampanyaUrunGrupSelectAllRequest request = RequestMessage as KampanyaUrunGrupSelectAllRequest;
            KampanyaUrunGrupSelectAllResponse response = new KampanyaUrunGrupSelectAllResponse();

            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ResultBag result = executer.ExecuteSpReader("fun_kampanya_urun_grup_selectall");

                if (result.HasValue == true)
                {
                    urun_grup[] list = result.FirstTable.MapMultipleObjectToArray<urun_grup>();

                    foreach (var item1 in list)
                    {
                        // Every group loaded here is given urun_grup_mu false before its products
                        // are looked up.
                        item1.urun_grup_mu = false;

                        // Copying the caller's Header passes the same header to the nested
                        // transaction. If RequestMessage was not a
                        // KampanyaUrunGrupSelectAllRequest, request is null and this line throws,
                        // which the catch turns into a failed response.
                        ObjectSelectByIdRequest selectbyidrequest = new ObjectSelectByIdRequest { Header = request.Header };
                        selectbyidrequest.id = item1.id;
                        // The nested response is cast with as. If it is not an
                        // ObjectSelectByIdResponse, reading IsTransactionSuccess on the next line
                        // throws and the whole transaction reports failure.
                        ObjectSelectByIdResponse productSelectByGroupIdResponse = new ProductSelectByKampanyaUrunGrupTransaction().ExecuteTransaction(selectbyidrequest) as ObjectSelectByIdResponse;
                        if (productSelectByGroupIdResponse.IsTransactionSuccess == true && productSelectByGroupIdResponse.SelectedByIdItem != null)
                        {
                            // A fresh collection is created for each matched group, and the
                            // products are then copied into it one by one.
                            item1.urunler = new ObservableCollection<ralsarel_view_mustahzar_static_data>();
                            // If SelectedByIdItem is not an ObservableCollection of
                            // ralsarel_view_mustahzar_static_data, the as cast gives null and the
                            // foreach throws into the catch.
                            foreach (ralsarel_view_mustahzar_static_data item in productSelectByGroupIdResponse.SelectedByIdItem as ObservableCollection<ralsarel_view_mustahzar_static_data>)
                            {
                                item1.urunler.Add(item);
                            }
                        }
                    }

                    // The mapped array is wrapped in a new ObservableCollection. When the first
                    // call returns no value, UrunGrup stays unset while success is still reported
                    // as true.
                    response.UrunGrup = new ObservableCollection<urun_grup>(list);
                   
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
        #endregion
    }
}
