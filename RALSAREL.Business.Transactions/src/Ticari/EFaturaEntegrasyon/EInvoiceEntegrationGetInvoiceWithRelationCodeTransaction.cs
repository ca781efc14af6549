/*
 * Fetches one integration row by relation code through
 * fun_efatura_ent_get_invoice_with_relation_code and maps it into a
 * ralsarel_tbl_efatura_entegration on the response. Unlike the number lookup, a null request does
 * not throw here; it sends a null relation code to the function. Any failure while reading the row
 * leaves IsTransactionSuccess false and TblEfaturaEntegration unset.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    /// <summary>
    /// Looks up a record by relation code with the same positional column layout as the number
    /// lookups.
    /// </summary>
    public class EInvoiceEntegrationGetInvoiceWithRelationCodeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationGetInvoiceRequest;
            var response = new EInvoiceEntegrationGetInvoiceResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // The null-conditional passes null when the request is null or not an
                // EInvoiceEntegrationGetInvoiceRequest, so the outcome then depends on what the
                // function returns for a null code.
                parameterBag.AddNewParameter("_relation_code", request?.RelationCode);
                var result =
                    cmd.ExecuteSpReader("fun_efatura_ent_get_invoice_with_relation_code", parameterBag);
                // An empty first table throws on Rows[0] and is reported as failure by the catch.
                if (result.HasValue)
                {
                    // Columns 0 and 4 are cast directly and columns 8 and 9 are parsed, so a
                    // DBNull in id, date, status or type fails the lookup. A DBNull in a text
                    // column becomes an empty string instead.
                    var eFatura = new ralsarel_tbl_efatura_entegration()
                    {
                        id = (int)result.FirstTable.Rows[0][0],
                        relation_code = result.FirstTable.Rows[0][1].ToString(),
                        fatura_no = result.FirstTable.Rows[0][2].ToString(),
                        fatura_xml = result.FirstTable.Rows[0][3].ToString(),
                        islem_tarihi = (DateTime)result.FirstTable.Rows[0][4],
                        response_code = result.FirstTable.Rows[0][5].ToString(),
                        response_explanation = result.FirstTable.Rows[0][6].ToString(),
                        response_cause = result.FirstTable.Rows[0][7].ToString(),
                        fatura_durum = int.Parse(result.FirstTable.Rows[0][8].ToString()),
                        fatura_turu = int.Parse(result.FirstTable.Rows[0][9].ToString())
                    };
                    response.TblEfaturaEntegration = eFatura;
                    // When several rows share the relation code, only the first one returned is
                    // used.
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
