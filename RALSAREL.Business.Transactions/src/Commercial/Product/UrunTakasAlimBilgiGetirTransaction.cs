/*
 * Returns the net and tax-included costs of a product's exchange purchase for a date. The net cost
 * comes from fun_urun_takas_alim_bilgi_getir, and the gross is derived from the product's tax
 * rate, found through UrunlerSelector.UrunById.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class UrunTakasAlimBilgiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            UrunTakasAlimBilgiGetirRequest request = requestMessage as UrunTakasAlimBilgiGetirRequest;
            UrunTakasAlimBilgiGetirResponse response = new UrunTakasAlimBilgiGetirResponse();

            #region Tarih Kontrolu
            // A null or wrong-typed request skips both the date default and the database call
            // below. The response then reports success with both costs at their defaults.
            if (request != null)
            {
                if (request.IslemTarih == null)
                {
                    request.IslemTarih = DateTime.Now;
                }
            }
            #endregion

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                if (request != null)
                {
                    parameterBag.AddNewParameter("_urun_id", request.UrunId, false);
                    parameterBag.AddNewParameter("_islem_tarihi", request.IslemTarih, false);

                    ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_urun_takas_alim_bilgi_getir", parameterBag);
                    if (dbResult.HasValue && dbResult.FirstTable.Rows != null && dbResult.FirstTable.Rows[0] != null && dbResult.FirstTable.Rows[0][0] != null)
                    {
                        decimal netMaliyet;
                        // The result of TryParse is ignored, so text that does not parse leaves
                        // netMaliyet at 0, and the gross cost then becomes 0 as well.
                        decimal.TryParse(dbResult.FirstTable.Rows[0][0].ToString(), out netMaliyet);

                        response.TakasAlimNetMaliyet = netMaliyet;

                        var urun = UrunlerSelector.UrunById(request.UrunId);
                        if (urun != null)
                        {
                            // The net cost is scaled by (100 + ilac_kdv_oran) / 100, which reads
                            // the rate as a percentage added on top. When no product is found,
                            // TakasAlimBrutMaliyet is left unset.
                            var takasalimKdvMaliyet = netMaliyet * ((100 + urun.ilac_kdv_oran) / 100);
                            response.TakasAlimBrutMaliyet = takasalimKdvMaliyet;
                        }
                    }
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
