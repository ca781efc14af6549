/*
 * Looks up which products fall within a date range by calling
 * rpt_fun_miad_bilgisi_urun_liste_getir with a start and an end date, and returns the first column
 * of each row as a list of integers. The response is marked successful as soon as the call
 * returns, even with no result, and in that case MiadAraligindaUrunler is left unset.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Common.Product
{
    public class MiadTarihiUrunSorgulamaTransaction : BaseBusinessTransaction
    {
     
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
           // A null or wrong-typed request gives null here, and the first property access inside
           // the try then throws and is caught as a failure.
           var request = RequestMessage as MiadTarihiUrunSorgulamaRequest;
            var response = new MiadTarihiUrunSorgulamaResponse();

            var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            var parameterBag = new ParameterBag();

            try
            {
                parameterBag.AddNewParameter("_baslangic_tarih", request.BaslangicTarih);
                parameterBag.AddNewParameter("_bitis_tarih  ", request.BitisTarih);
                var result = command.ExecuteSpReader("rpt_fun_miad_bilgisi_urun_liste_getir", parameterBag);
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var miadUrunListesi  = new List<int>();
                    foreach (var r in result.FirstTable.Rows)
                    {
                        int sayi;
                        // A cell that does not parse leaves sayi at 0, so that row is still added
                        // as 0 rather than skipped.
                        int.TryParse(((System.Data.DataRow)r)[0].ToString(), out sayi);
                        miadUrunListesi.Add(sayi);
                    }
                    response.MiadAraligindaUrunler = miadUrunListesi;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
    }
