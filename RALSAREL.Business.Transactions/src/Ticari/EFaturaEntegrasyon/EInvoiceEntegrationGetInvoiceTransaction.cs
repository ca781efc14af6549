/*
 * Fetches one integration row by invoice number and type through fun_efatura_ent_get_invoice and
 * copies it into a ralsarel_tbl_efatura_entegration on the response. The function's select order
 * must stay id, relation code, number, xml, date, the three response fields, status, then type.
 * Any cast or parse failure is caught, so the lookup fails and no record is returned.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    /// <summary>
    /// Loads a record by invoice number and type, reading ten columns by position.
    /// </summary>
    public class EInvoiceEntegrationGetInvoiceTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A null or wrongly typed request throws on FaturaNo below and ends in the catch.
            var request = requestMessage as EInvoiceEntegrationGetInvoiceRequest;
            var response = new EInvoiceEntegrationGetInvoiceResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_fatura_no", request.FaturaNo);
                parameterBag.AddNewParameter("_fatura_turu", request.FaturaTuru);
                var result = cmd.ExecuteSpReader("fun_efatura_ent_get_invoice", parameterBag);
                // An empty first table makes Rows[0] throw; the catch reports it as failure.
                if (result.HasValue)
                {
                    var eFatura = new ralsarel_tbl_efatura_entegration();
                    // The direct casts need the id column to come back as a 32-bit integer and the
                    // date column as a DateTime. A DBNull or any other type there throws
                    // InvalidCastException.
                    eFatura.id = (int)result.FirstTable.Rows[0][0];
                    // ToString turns DBNull into an empty string, so null text columns become ""
                    // rather than null.
                    eFatura.relation_code = result.FirstTable.Rows[0][1].ToString();
                    eFatura.fatura_no = result.FirstTable.Rows[0][2].ToString();
                    eFatura.fatura_xml = result.FirstTable.Rows[0][3].ToString();
                    eFatura.islem_tarihi = (DateTime)result.FirstTable.Rows[0][4];
                    eFatura.response_code = result.FirstTable.Rows[0][5].ToString();
                    eFatura.response_explanation = result.FirstTable.Rows[0][6].ToString();
                    eFatura.response_cause = result.FirstTable.Rows[0][7].ToString();
                    // Status and type go through ToString and int.Parse, so a null in either
                    // column fails the lookup.
                    eFatura.fatura_durum = int.Parse(result.FirstTable.Rows[0][8].ToString());
                    eFatura.fatura_turu = int.Parse(result.FirstTable.Rows[0][9].ToString());
                    response.TblEfaturaEntegration = eFatura;
                    // Only the first row is read; if the number and type match several rows, the
                    // rest are ignored.
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        
    }
}
