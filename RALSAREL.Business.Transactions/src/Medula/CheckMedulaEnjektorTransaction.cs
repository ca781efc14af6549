/*
 * Converts the drug barcodes in a request into grouped syringe counts. The barcodes are passed as
 * one array to the database function fun_medula_enjektor_kontrol. Each returned row's kutu text is
 * parsed for a box count and a volume, and the volume picks one of five fixed syringe barcodes.
 * Counts that land on the same syringe barcode are summed, and any exception marks the response
 * unsuccessful.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class CheckMedulaEnjektorTransaction : BaseBusinessTransaction
    {
        private const string CS_PARAMETER_BARKOD_LIST = "_barkodList";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaEnjektorKontrolRequest request = RequestMessage as MedulaEnjektorKontrolRequest;
            MedulaEnjektorKontrolResponse response = new MedulaEnjektorKontrolResponse();
            try
            {
                ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter(isXaml: true);

                ParameterBag paramBag = new ParameterBag();
                // A null request or IlacBilgi throws here, inside the try, so it ends as an
                // unsuccessful response.
                paramBag.AddNewParameter(CS_PARAMETER_BARKOD_LIST, request.IlacBilgi.Select(x => x.Barkod).ToArray(), false);

                ResultBag resultBag = CommandExecuter.ExecuteSpReader("fun_medula_enjektor_kontrol", paramBag);
                List<EnjecktorIlacBilgi> result = new List<EnjecktorIlacBilgi>();
                if (resultBag.HasValue && resultBag.FirstTable != null && resultBag.FirstTable.Rows.Count > 0)
                {
                    List<ralsarel_tbl_mustahzar_temel> items = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(resultBag.FirstTable).ToList();
                    foreach (var item in items)
                    {
                        EnjecktorIlacBilgi enjektor = new EnjecktorIlacBilgi();
                        // Only the text before the first space is parsed. For example, "5x10ml
                        // ampul" becomes "5x10ml".
                        string kutu = item.kutu.Split(' ')[0];
                        int kutuAdet = 1;
                        int mlDurum = 1;
                        // Text without an 'x' keeps one box and a volume of 1. For "5x10ml",
                        // kutuAdet is 5, mlDegeri is "10ml", the 'm' index is 2 and mlDurum is 10.
                        if (kutu.Contains('x'))
                        {
                            kutuAdet = ConvertHelper.StringToInt(kutu.Split('x')[0]);
                            string mlDegeri = kutu.Split('x')[1];
                            int mIndex = mlDegeri.IndexOf('m');
                            mlDurum = ConvertHelper.StringToInt(mIndex >= 0 ? mlDegeri.Substring(0, mIndex) : mlDegeri);
                        }

                        // Takes the quantity from the first request entry with this barcode, and a
                        // missing entry yields 0, which is treated as 1. For example, Adet 2 with
                        // 5 boxes gives 10.
                        int adet = request.IlacBilgi.Where(x => x.Barkod == item.urun_barkod).Select(a => a.Adet).FirstOrDefault();
                        enjektor.Adet = (adet == 0 ? 1 : adet) * kutuAdet;
                        // The volume bands are ≤2, 3–5, 6–9, 10–19 and ≥20, so a volume of 10 maps
                        // to "4000000000000".
                        if (mlDurum <= 2)
                            enjektor.Barkod = "1000000000000";
                        else if (mlDurum >= 3 && mlDurum <= 5)
                            enjektor.Barkod = "2000000000000";
                        else if (mlDurum >= 6 && mlDurum <= 9)
                            enjektor.Barkod = "3000000000000";
                        else if (mlDurum >= 10 && mlDurum <= 19)
                            enjektor.Barkod = "4000000000000";
                        else if (mlDurum >= 20)
                            enjektor.Barkod = "5000000000000";

                        // Rows mapping to an existing syringe barcode add their count to it
                        // instead of creating a second entry.
                        if (result.FirstOrDefault(x => x.Barkod == enjektor.Barkod) != null)
                        {
                            result.Where(x => x.Barkod == enjektor.Barkod).ToList().ForEach(x => x.Adet = x.Adet + enjektor.Adet);
                        }
                        else
                        {
                            result.Add(enjektor);
                        }
                    }

                    // When no rows come back, EnjektorBilgi is left unset, yet the transaction
                    // still counts as successful.
                    response.EnjektorBilgi = result;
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
