/*
 * Checks which bills in a batch are already stored in the database. Each BillItem adds one entry
 * to each of four parallel lists: invoice number, purchase-type code, year as text and owner
 * company id. The four lists are sent together to fun_fatura_select_by_fatura_no_list, and the
 * returned rows are mapped into AktarilmisFaturaList. An empty batch skips the database call and
 * still reports success.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    public class AktarilmisFaturaSorgulamaTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            AktarilmisFatraSorgulamaRequest request = requestMessage as AktarilmisFatraSorgulamaRequest;
            AktarilmisFatraSorgulamaResponse response = new AktarilmisFatraSorgulamaResponse();

            try
            {
                var _commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                List<ralsarel_tbl_fatura> _faturaList = new List<ralsarel_tbl_fatura>();
                List<string> FaturaNoList = new List<string>();
                List<int> IslemTipiList = new List<int>();
                List<string> YilList = new List<string>();
                List<int> CariIdList = new List<int>();

                // The lists stay index-aligned, so position i in each one describes the same bill.
                // A bill whose OwnerCompany.Code is not an integer makes int.Parse throw, which
                // fails the whole batch.
                foreach (BillItem bItem in request.AktarimSorgulamaList)
                {
                    FaturaNoList.Add(bItem.FaturaBasligi.fatura_no);
                    // GetFaturaTipi reduces the bill type to EDepoAlis or AllianceAlis, and the
                    // enum is sent as its integer value.
                    IslemTipiList.Add((int)EFaturaHelper.GetFaturaTipi(bItem.FaturaTuru));
                    YilList.Add(bItem.FaturaBasligi.fatura_tarih.Year.ToString());
                    CariIdList.Add(int.Parse(bItem.OwnerCompany.Code));
                }

                if (FaturaNoList.Count > 0)
                {
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_fatura_no_list",FaturaNoList);
                    parameters.AddNewParameter("_islem_tipi_list",IslemTipiList);
                    parameters.AddNewParameter("_yil_list",YilList);
                    parameters.AddNewParameter("_cari_id_list",CariIdList);

                    RALSAREL.Data.DBExecuter.DBBases.ResultBag result = _commandExecuter.ExecuteSpReader("fun_fatura_select_by_fatura_no_list", parameters);
                    if (result.HasValue)
                    {
                        // When the result has no value, _faturaList stays the empty list created
                        // above, so the response carries an empty list rather than null.
                        _faturaList = MappingHelper.MapMultipleObject<ralsarel_tbl_fatura>(result.FirstTable);
                    }

                    response.AktarilmisFaturaList = _faturaList;
                    response.IsTransactionSuccess = true;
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
