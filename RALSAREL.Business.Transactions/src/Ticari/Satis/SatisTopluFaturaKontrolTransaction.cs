/*
 * Checks whether a set of sales invoices can all be tied to one institution invoice number. The
 * sales invoice id list goes to a stored function that returns the institution invoice ids already
 * linked to those sales invoices. If these rows give two or more distinct nonzero ids, the result
 * is invalid. If they give exactly one, a second function looks up institution invoices by the
 * requested invoice number, and any match with a different id also makes the result invalid.
 * IsValid starts true, so no rows, only zero ids or no matches leave it valid.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{

    public class SatisTopluFaturaKontrolTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SATIS; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.LIST; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            KurumFaturaKontrolRequest requestObj = RequestMessage as KurumFaturaKontrolRequest;
            KurumFaturaKontrolResponse result = new KurumFaturaKontrolResponse();

            // Valid by default; only the two conflict checks below can set it to false.
            result.IsValid = true;

            var cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag prr = new ParameterBag();

                prr.AddNewParameter("_id_list", requestObj.SatisFaturaIdList);
                ResultBag rb = cmd.ExecuteSpReader("fun_satis_fatura_kurum_fatura_id_select", prr);

                if (rb.HasValue)
                {

                    List<int> fatIdList = new List<int>();
                    foreach (object item in rb.FirstTable.Rows)
                    {
                        int uId;

                        // A value that fails to parse leaves uId at 0, and the next check drops it
                        // along with real zeros. Duplicates are skipped as well, so rows 7, 7 and
                        // 0 give a list holding only 7.
                        int.TryParse(((System.Data.DataRow)item)[0].ToString(), out uId);

                        if (!fatIdList.Contains(uId) && uId != 0)
                            fatIdList.Add(uId);

                    }

                    if (fatIdList.Count > 0)
                    {

                        // Sales invoices already linked to two or more different institution
                        // invoices cannot share one; for example, rows 7 and 9 end up here.
                        if (fatIdList.Count > 1)
                        {
                            result.IsValid = false;

                        }
                        else
                        {
                            ParameterBag prKurumFatura = new ParameterBag();

                            prKurumFatura.AddNewParameter("_fatura_no", requestObj.FaturaNo);

                            ResultBag rbKurumFatura = cmd.ExecuteSpReader("fun_kurum_fatura_select_by_fatura_no", prKurumFatura);

                            if (rbKurumFatura.HasValue)
                            {

                                List<ralsarel_tbl_kurum_fatura> kurumFaturaList = rbKurumFatura.FirstTable.MapMultipleObject<ralsarel_tbl_kurum_fatura>();

                                if (kurumFaturaList != null && kurumFaturaList.Count > 0)
                                {

                                    // Any institution invoice with the requested number whose id
                                    // differs from the single linked id is a conflict. For
                                    // example, linked id 7 and a number matching ids 7 and 12 give
                                    // [12], so the result is invalid.
                                    List<int> items = kurumFaturaList.Where(ex => ex.id != fatIdList[0]).Select(ex => ex.id).Distinct().ToList();

                                    if (items != null && items.Count > 0)
                                        result.IsValid = false;
                                }
                            }

                        }
                    }

                }

                // Success only means the queries ran; the outcome of the check is carried by
                // IsValid.
                result.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                // Any exception reports failure, and IsValid keeps whatever value it had when the
                // exception was thrown.
                result.IsTransactionSuccess = false;
            }
            return result;
        }

    }
}
