/*
 * Passes one sale invoice id to a database function through a newly built command executer and
 * maps each returned row to a user view record in the response. Any exception during the call is
 * swallowed and reported only as a false success flag, with nothing logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Lists the users recorded against the line items of one sale.
    /// </summary>
    public class SatisKalemKullaniciBilgiSelectTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null. Reading its id inside the try then throws
            // and ends as a failed response.
            var request = RequestMessage as SatisKullaniciBilgiRequest;
            var response = new SatisKullaniciBilgiResponse();
            // A new executer is built for every call, and no caller-supplied executer is accepted
            // here.
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_satis_fatura_id",request.SatisFaturaId);
                var result = _iExecuter.ExecuteSpReader("fun_satis_kalem_kullanici_select_by_satis_id", paramBag);
                // KullaniciBilgi stays unset when the function returns nothing, yet success is
                // still reported.
                if (result.HasValue)
                {
                    response.KullaniciBilgi = MappingHelper.MapMultipleObject<ralsarel_view_satis_kalem_kullanici>(result.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                // The exception is discarded without logging, so the caller sees only the false
                // flag.
                response.IsTransactionSuccess = false;
            }

            return response;

        }

    }
}
