/*
 * Looks up the summary for one prescription number through fun_satis_recete_ozet_bilgi. It builds
 * a SatisReceteOzetBilgi from the first returned row: patient name, transaction date and the sales
 * invoice id.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class SatisReceteOzetBilgiGetirTransaction: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as SatisReceteOzetBilgiRequest;
            var response = new SatisReceteOzetBilgiResponse();
            var _commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_numarasi", request.ReceteNumarasi);
                ResultBag result = _commandExecuter.ExecuteSpReader("fun_satis_recete_ozet_bilgi", parameters);
                if (result.HasValue)
                {
                    var hastaAdi = result.FirstTable.Rows[0]["hasta_adi"].ToString();
                    // The direct cast requires islem_tarihi to hold a DateTime. A database null
                    // throws InvalidCastException, which jumps to the catch.
                    var tarih = (DateTime)result.FirstTable.Rows[0]["islem_tarihi"];
                    int ftrId;
                    // fatura_id is parsed leniently, so a missing or non-numeric value gives
                    // SatisFaturaId 0 instead of an error.
                    int.TryParse(result.FirstTable.Rows[0]["fatura_id"].ToString(), out ftrId);
                    response.OzetBilgi = new SatisReceteOzetBilgi()
                    {
                        HastaAdi = hastaAdi,
                        IslemTarihi = tarih,
                        SatisFaturaId = ftrId
                    };
                }

                response.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
            }

            // Exceptions are swallowed. After one, the response returns with IsTransactionSuccess
            // at its initial value and OzetBilgi unset.
            return response;
        }
    }
}
