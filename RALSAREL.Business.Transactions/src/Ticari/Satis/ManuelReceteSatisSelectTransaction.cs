/*
 * Lists sales for one hasta id within an invoice date range. request.hastaId, baslangicTarih,
 * bitisTarih and manuelReceteler go to fun_satis_fatura_select_manuel_recetelist, and the rows are
 * mapped to ralsarel_view_satis_liste on SatisFaturaList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class ManuelReceteSatisSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ManuelReceteSatisSelectRequest;
            var response = new ManuelReceteSatisSelectResponse();
            var commandExecuter = Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_hasta_id", request.hastaId);
                // The start and end of the range go under separate parameter names; how the bounds
                // are compared is decided by the database function.
                parameters.AddNewParameter("_fatura_tarih_bas", request.baslangicTarih);
                parameters.AddNewParameter("_fatura_tarih_bitis", request.bitisTarih);
                parameters.AddNewParameter("_manuel_receteler", request.manuelReceteler);

                var result = commandExecuter.ExecuteSpReader("fun_satis_fatura_select_manuel_recetelist", parameters);
                if (result.HasValue)
                {
                    response.SatisFaturaList = MappingHelper.MapMultipleObject<ralsarel_view_satis_liste>(result.FirstTable);
                }

                // Reached even when nothing is returned, so success with SatisFaturaList unset
                // means no matching rows; only an exception marks failure.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
