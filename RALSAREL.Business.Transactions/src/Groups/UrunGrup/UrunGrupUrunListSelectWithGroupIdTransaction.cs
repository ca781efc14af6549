/*
 * Returns the products that belong to one product group. fun_urun_grup_urun_list_getir yields the
 * group's product ids, and the first column of each row is parsed into an integer.
 * UrunlerSelector.UrunByIdListe then loads the full product records for those ids. The group
 * object from the request is copied back into the response unchanged, and errors go to the class
 * logger.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace RALSAREL.Business.Transactions.Groups.UrunGrup
{
    public class UrunGrupUrunListSelectWithGroupIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// There is one logger per class, keyed by the declaring type that is found through
        /// reflection.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            UrunGrupUrunListSelectWithGroupIdRequest request = RequestMessage as UrunGrupUrunListSelectWithGroupIdRequest;
            UrunGrupUrunListSelectWithGroupIdResponse response = new UrunGrupUrunListSelectWithGroupIdResponse();
            try
            {
                // The group is copied before any database work, so the response carries it even
                // when the lookup fails.
                response.UrunGrup = request.UrunGrup;
                RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_grup_id", request.GroupId);
                ResultBag list = cmdExecuter.ExecuteSpReader("fun_urun_grup_urun_list_getir", parameterBag);
                if (list.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    List<int> urunlerId = new List<int>();
                    foreach (DataRow row in list.FirstTable.Rows)
                    {
                        int ürünId;
                        // A value that does not parse leaves ürünId at 0, and that 0 is still
                        // added; for example, a cell holding the text x adds 0 to the id list.
                        int.TryParse(row[0].ToString(), out ürünId);
                        urunlerId.Add(ürünId);
                    }

                    // The product lookup is skipped when the first table has no rows, which leaves
                    // UrunList at its default.
                    if (urunlerId.Count > 0)
                    {
                        // The search detail has TumunuGetir set to true; the other two arguments
                        // are passed as the fixed values 0 and false.
                        var ürünListesi = UrunlerSelector.UrunByIdListe(urunlerId, 0, new MustahzarAramaDetay() { TumunuGetir = true }, false);
                        response.UrunList = ürünListesi.UrunListe;
                    }
                }
                // The flag is set again after the branch, so success is reported whether or not
                // any rows were found.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The message carries the class name as a prefix and is logged at error level
                // together with the exception.
                log.Error("[UrunGrupUrunListSelectWithGroupIdTransaction] hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
