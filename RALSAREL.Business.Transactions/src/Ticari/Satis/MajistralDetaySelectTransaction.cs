/*
 * Loads three views of one sale item id in a fixed order on one executer:
 * fun_majistral_bilgi_selectbykalemid for the single MajistralDetay,
 * fun_majistral_hammadde_selectbykalemid for MajistralHammaddeList, and
 * fun_majistral_ilac_selectbykalemid for MajistralIlacList. Each field is set only when its call
 * returns a value, and the response counts as successful even if all three return nothing. An
 * exception in any call stops the remaining ones, leaves earlier fields filled and marks the
 * response failed.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class MajistralDetaySelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Shared parameter name for all three calls; each receives request.KalemId under it.
        /// </summary>
        private const string kalem_id = "_satis_kalem_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MajistralDetaySelectRequest;
            var response = new MajistralDetaySelectResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                //majistral bilgi
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(kalem_id, request.KalemId);

                var majistralBilgiResult = commandExecuter.ExecuteSpReader("fun_majistral_bilgi_selectbykalemid", parameters);
                if (majistralBilgiResult.HasValue)
                {
                    // Only the first row becomes MajistralDetay; extra rows are dropped.
                    response.MajistralDetay = MappingHelper.MapSingleObject<ralsarel_tbl_majistral_bilgi>(majistralBilgiResult.FirstTable.Rows[0]);
                }

                //majistral hammadde
                ParameterBag hammaddeParameters = new ParameterBag();
                // A fresh ParameterBag is built for each call rather than reusing the first, each
                // holding the same single value.
                hammaddeParameters.AddNewParameter(kalem_id, request.KalemId);

                var majistralHammaddeResult = commandExecuter.ExecuteSpReader("fun_majistral_hammadde_selectbykalemid", hammaddeParameters);
                if (majistralHammaddeResult.HasValue)
                {
                    response.MajistralHammaddeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_majistral_hammadde>(majistralHammaddeResult.FirstTable).ToList();
                }
                //majistral ilac

                ParameterBag ilacParameters = new ParameterBag();
                ilacParameters.AddNewParameter(kalem_id, request.KalemId);

                var majistralIlacResult = commandExecuter.ExecuteSpReader("fun_majistral_ilac_selectbykalemid", ilacParameters);
                if (majistralIlacResult.HasValue)
                {
                    // These rows are mapped to ralsarel_tbl_satis_fatura_kalem rather than a
                    // majistral table type.
                    response.MajistralIlacList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>(majistralIlacResult.FirstTable).ToList();
                }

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
