/*
 * Builds the account statement of the requesting user for a given date. The request's IslemTarihi
 * and the user id go to rpt_fun_kullanici_odeme_tablosu_getir, and each row of the first result
 * table becomes one PersonelCariDokum entry, kept in result order. CariDokum is created before the
 * query, so callers get an empty list rather than null when no rows come back.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using System;
using System.Data;
using System.Collections.Generic;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciCariDokumGetirTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as PersonelCariDokumRequest;
            var response = new PersonelCariDokumResponse();
            response.CariDokum = new List<PersonelCariDokum>();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag paramBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                paramBag.AddNewParameter("_log_tarihi", request.IslemTarihi);
                paramBag.AddNewParameter("_log_user", request.RequestUser.UserId);

                var result = executer.ExecuteSpReader("rpt_fun_kullanici_odeme_tablosu_getir", paramBag);
                if (result.HasValue)
                {
                    // Field<T> reads each column by name and type. A stored value that is not of
                    // type T, or a DBNull in a non-nullable column such as bakiye, throws and
                    // drops into the catch. The entries added so far stay in the list.
                    foreach (System.Data.DataRow dr in result.FirstTable.Rows)
                    {
                        // islem_tipi is cast straight to PersonelCariHareketTipi. An integer with
                        // no matching member still casts, and gives an unnamed enum value.
                        response.CariDokum.Add(new PersonelCariDokum
                        {
                            Id = dr.Field<int>("id"),
                            Tarih = dr.Field<DateTime>("tarih"),
                            Aciklama = dr.Field<String>("islem_aciklama"),
                            Bakiye = dr.Field<decimal>("bakiye"),
                            IslemTutar = dr.Field<decimal>("islem_tutar"),
                            IslemTipi = (RALSAREL.Common.Constants.Enums.ProjectEnums.PersonelCariHareketTipi)dr.Field<int>("islem_tipi")
                        });
                    }
                }
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
