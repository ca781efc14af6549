/*
 * Saves an institution invoice and then links the listed sales invoices to it. Invoice fields come
 * from request.KurumFaturaBilgi, while the sales id list, the address and the operation type come
 * from other request members. One database function saves the invoice and returns its id. That id
 * is written onto the invoice the response returns. For a PerakendeTopluFatura request with sales
 * ids, a second function is then called with that id and the same id list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKurumFaturaInsertTransaction : BaseBusinessTransaction
    {
		public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SATIS;

		public override AuthenticationOperationType OperationType => AuthenticationOperationType.EKLEME;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KurumFaturaInsertUpdateRequest request = RequestMessage as KurumFaturaInsertUpdateRequest;
            KurumFaturaInsertUpdateResponse response = new KurumFaturaInsertUpdateResponse();
            // Every invoice field below is read from this object, so the request must carry it.
            ralsarel_tbl_kurum_fatura kurumFatura = request.KurumFaturaBilgi;
            ICommandExecuter _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                var paramBag = new ParameterBag();
                // The incoming id is passed along with the data. The id the function returns
                // replaces it on the response below.
                paramBag.AddNewParameter("_id", kurumFatura.id);
                paramBag.AddNewParameter("_kurum_id", kurumFatura.kurum_id);
                paramBag.AddNewParameter("_fatura_turu", kurumFatura.fatura_turu);
                paramBag.AddNewParameter("_islem_tarihi", kurumFatura.islem_tarihi);
                paramBag.AddNewParameter("_toplam_brut_fiyat", kurumFatura.toplam_brut_fiyat);

                paramBag.AddNewParameter("_fatura_no", kurumFatura.fatura_no);
                paramBag.AddNewParameter("_dokum_no", kurumFatura.dokum_no);
                paramBag.AddNewParameter("_fatura_tipi", kurumFatura.fatura_tipi);
                paramBag.AddNewParameter("_fatura_baslik", kurumFatura.fatura_baslik);
                paramBag.AddNewParameter("_vergi_dairesi", kurumFatura.vergi_dairesi);

                paramBag.AddNewParameter("_vergi_no", kurumFatura.vergi_no);
                paramBag.AddNewParameter("_toplam_kurum_tutari", kurumFatura.toplam_kurum_tutari);
                // The sales invoice id list is passed whole as a single parameter. The address and
                // islem_tipi come from KesilenFaturaBilgi rather than from the invoice object.
                paramBag.AddNewParameter("_satis_fatura_id_list", request.SatisFaturaIdList);
                paramBag.AddNewParameter("_adres", request.KesilenFaturaBilgi.adres);
                paramBag.AddNewParameter("_islem_tipi", request.KesilenFaturaBilgi.islem_tipi);

                paramBag.AddNewParameter("_hizmet_bedeli", kurumFatura.hizmet_bedeli);
                paramBag.AddNewParameter("_net_odenecek_tutar", kurumFatura.net_odenecek_tutar);
                paramBag.AddNewParameter("_fatura_tarihi", kurumFatura.fatura_tarihi);
                
                var result = _iExecuter.ExecuteSpReader("fun_kurum_fatura_insert_update", paramBag);
                if (result.HasValue)
                {
                    response.KurumFaturaBilgi = kurumFatura;
                    // The saved id is the first column of the first returned row. Callers read the
                    // saved id from KurumFaturaBilgi on the response.
                    response.KurumFaturaBilgi.id = System.Convert.ToInt32(result.FirstTable.Rows[0][0]);
                    // The follow-up runs only for PerakendeTopluFatura with a non-empty list. A
                    // null or empty list skips it even when the flag is set.
                    if(request.PerakendeTopluFatura && request.SatisFaturaIdList != null && request.SatisFaturaIdList.Count > 0)
                    {
                        //eğer perakende toplu fatura ise satış fatura faturanın updatei yapılıyor

                        var paramBagFaturaUpdate = new ParameterBag();
                        // The follow-up gets the id just returned, not the one that came in with
                        // the request, so new invoices are linked under their new id.
                        paramBagFaturaUpdate.AddNewParameter("_fatura_id", response.KurumFaturaBilgi.id);
                        paramBagFaturaUpdate.AddNewParameter("_satis_fatura_id_list", request.SatisFaturaIdList);

                        var resultOfFaturaUpdate = _iExecuter.ExecuteSpReader("fun_satis_fatura_kurum_fatura_id_update", paramBagFaturaUpdate);
                    }
                }
                // Success is reported whenever no exception occurred, including when the first
                // function returned nothing and no id was set.
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                // A failure in either function call is swallowed without logging. Only
                // IsTransactionSuccess carries it.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
