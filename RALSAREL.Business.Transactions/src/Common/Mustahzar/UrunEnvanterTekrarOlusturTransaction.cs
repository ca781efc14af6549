/*
 * Asks the database to rebuild the inventory of one product by running a report function as a
 * plain SQL command.
 */
using RALSAREL.Business.Transactions;

using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class UrunEnvanterTekrarOlusturTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            MustahzarEnvanterTekrarOlusturRequest request = RequestMessage as MustahzarEnvanterTekrarOlusturRequest;
            MustahzarEnvanterTekrarOlusturResponse response = new MustahzarEnvanterTekrarOlusturResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // The id goes into a PostgreSQL array literal cast to int[], next to a one-element
                // date array. For UrunId 42 the text reads SELECT
                // rpt_fun_envanter_tekrar_olustur('{42}'::int[],'{01/01/1980}'::date[]);.
                string sql = "SELECT rpt_fun_envanter_tekrar_olustur('{" + request.UrunId.ToString() + "}'::int[],'{01/01/1980}'::date[]);";
                executer.ExecuteCommandNonReader(sql);
                // Success only means the command ran without throwing, because no result is read
                // back.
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
