/*
 * Loads one campaign by id and fills in its related collections. The campaign row comes from a
 * database function and is mapped to Kampanya. Its stored boolean source flag is turned back into
 * KampanyaUrunKaynak. Two helper methods then run nested select transactions for its products and
 * its promotion products. When a nested transaction fails or returns nothing, the helpers return
 * an empty collection, so the outer call still succeeds. An exception anywhere sets the response
 * to failure.
 */
using System.Collections.ObjectModel;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

using static RALSAREL.Common.Objects.Kampanya.Kampanya;

namespace RALSAREL.Business.Transactions.Kampanya
{
    /// <summary>
    /// Kampanya Select By ID Transaction
    /// </summary>
    public class KampanyaSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest todo = RequestMessage as ObjectSelectByIdRequest;

            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();

                parameters.AddNewParameter("_urun_grup_id", todo.id);

                ResultBag bag = commandExecuter.ExecuteSpReader("fun_kampanya_select", parameters);

                // Success is set before mapping. If mapping or either helper throws, the catch
                // block sets it back to false.
                response.IsTransactionSuccess = true;

                // When no row is found, the response reports success with SelectedByIdItem
                // unassigned.
                if (bag.HasValue)
                {
                    // Only the first row is mapped, even if the function returns more than one.
                    var kampanya = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.Kampanya.Kampanya>(bag.FirstTable.Rows[0]);

                    // Because the stored flag is a plain bool, only SinifUrun (true) or HepsiUrun
                    // (false) can come out here. A campaign saved as SeciliUrunGrup or None is
                    // read back as HepsiUrun.
                    kampanya.KampanyaUrunKaynak = kampanya.kampanya_urun_kaynak ? KampanyaUrunKaynakEnum.SinifUrun : KampanyaUrunKaynakEnum.HepsiUrun;
                    // The flag selects which product lookup is run; see GetCampaignProducts.
                    kampanya.KampanyaUrunleri = GetCampaignProducts(kampanya.urun_grup_id, kampanya.kampanya_urun_kaynak, RequestMessage.Header);
                    // Promotion products are looked up by the campaign's own id, not by its
                    // product group.
                    kampanya.PromosyonUrunleri = GetPromotionProducts(kampanya.id, RequestMessage.Header);

                    response.SelectedByIdItem = kampanya;
                   
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Runs the promotion select with the caller's header and copies the Promotion[] it returns
        /// into a new collection. If SelectedByIdItem is some other type, the cast gives null and
        /// the ObservableCollection constructor throws ArgumentNullException, which reaches the
        /// catch block in ExecuteTransaction.
        /// </summary>
        private ObservableCollection<Promotion> GetPromotionProducts(int id, BusinessRequestHeader header)
        {
            ObjectSelectByIdRequest request = new ObjectSelectByIdRequest() { Header = header };
            request.id = id;
            PromotionProductSelectByKampanyaTransaction transaction = new PromotionProductSelectByKampanyaTransaction();
            ObjectSelectByIdResponse response = transaction.ExecuteTransaction(request) as ObjectSelectByIdResponse;

            if (response.IsTransactionSuccess && response.SelectedByIdItem != null)
            {
                return new ObservableCollection<Promotion>(response.SelectedByIdItem as Promotion[]);
            }
            return new ObservableCollection<Promotion>();
        }

        /// <summary>
        /// id is the campaign's urun_grup_id. A true flag uses ProductSelectByUrunGrupTransaction
        /// and a false flag uses ProductSelectByKampanyaUrunGrupTransaction. Each branch returns
        /// the nested result only if it is already an ObservableCollection of
        /// ralsarel_view_mustahzar_static_data; any other type gives null rather than an empty
        /// collection.
        /// </summary>
        private ObservableCollection<ralsarel_view_mustahzar_static_data> GetCampaignProducts(int id, bool urun_grup_mu, BusinessRequestHeader header)
        {
            //Ürünler
            ProductSelectByKampanyaUrunGrupTransaction transaction1;
            ObjectSelectByIdRequest requestProductById;
            ObjectSelectByIdResponse responseProductById;

            // The condition reads as "if the flag is true".
            if (urun_grup_mu!=false)
            {
                //Getirilen alan true ise grup arama

                requestProductById = new ObjectSelectByIdRequest();
                // This branch sets only the id on the request. The other branch also passes the
                // caller's header.
                requestProductById.id = id;
                //Transaction yaratılıyor
                ProductSelectByUrunGrupTransaction transaction = new ProductSelectByUrunGrupTransaction();
                //request nesnesi execute ederek response bekliyoruz.
                responseProductById = transaction.ExecuteTransaction(requestProductById) as ObjectSelectByIdResponse;
                if (responseProductById.IsTransactionSuccess && responseProductById.SelectedByIdItem != null)
                {
                    return responseProductById.SelectedByIdItem as ObservableCollection<ralsarel_view_mustahzar_static_data>;
                }
                return new ObservableCollection<ralsarel_view_mustahzar_static_data>();
            }
            else
            {
                //Getirilen alan false ise kampanya yarana urun grup selecti
                //Request oluşturuluyor
                requestProductById = new ObjectSelectByIdRequest();
                requestProductById.Header = header;
                requestProductById.id = id;
                //Transaction yaratılıyor
                transaction1 = new ProductSelectByKampanyaUrunGrupTransaction();
                //request nesnesi execute ederek response bekliyoruz.
                responseProductById = transaction1.ExecuteTransaction(requestProductById) as ObjectSelectByIdResponse;
                if (responseProductById.IsTransactionSuccess && responseProductById.SelectedByIdItem != null)
                {
                    return responseProductById.SelectedByIdItem as ObservableCollection<ralsarel_view_mustahzar_static_data>;
                }
                return new ObservableCollection<ralsarel_view_mustahzar_static_data>();

            }
        }

    }
}
