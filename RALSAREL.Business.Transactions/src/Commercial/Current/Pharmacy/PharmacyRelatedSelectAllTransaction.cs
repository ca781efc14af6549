/*
 * Lists the ralsarel_tbl_cari_eczane_ilgili rows returned by fun_cari_eczane_ilgili_selectall for
 * one parent id, sent as _eczane_id. The request is a select-by-id message, but the response is a
 * select-all array. Success is set only when rows come back. An empty result or an exception
 * leaves IsTransactionSuccess at its default, and exceptions are swallowed without logging.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;


namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyRelatedSelectAllTransaction : BaseBusinessTransaction
    {
        private const String IdentifyColumnField = "_eczane_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            ralsarel_tbl_cari_eczane_ilgili item = new ralsarel_tbl_cari_eczane_ilgili();

            String identifyValue = String.Empty;
            ralsarel_tbl_cari_eczane_ilgili[] items = null;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                PropertyInfo identifyPropertyInfo = item.GetType().
                    GetProperty(IdentifyColumnField);

                identifyValue = request.id.ToString();

                ParameterBag parameterbag = new ParameterBag();
                // The constant is used as the parameter name exactly as written, so request.id 8
                // gives "_eczane_id" = "8".
                parameterbag.AddNewParameter(IdentifyColumnField,
                    identifyValue);


                RALSAREL.Data.DBExecuter.DBBases.ResultBag ret = commandExecuter.ExecuteSpReader("fun_cari_eczane_ilgili_selectall", parameterbag);
                // The array starts as null, so callers get a null array, not an empty one, when
                // nothing is returned.
                response.SelectedAllItem = items;
                // Success depends on rows being present, so a parent with no related rows looks
                // the same as a failure.
                if (ret.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane_ilgili>(ret.FirstTable);
                    response.IsTransactionSuccess = true;
                }

            }
            catch
            { }

            return response;
        }
    }
}
