/*
 * Gathers two group views for one group id. fun_veresiye_grup_selectbygrupid gives the
 * ralsarel_tbl_cari_hasta rows for VeresiyeGrup. fun_emanet_grup_selectbygrupid gives
 * ralsarel_view_emanet rows, and each is paired with its QR record from fun_emanet_qr_kod_select.
 * The QR lookup runs once per emanet row on the same executer, so a group with 20 rows makes 22
 * database calls. All steps share one try block: a failure anywhere marks the response failed, but
 * fields filled before the failure stay set.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class HastaGrupVeresiyeEmanetTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Both group queries take the group id under this same parameter name.
        /// </summary>
        private const string CS_PARAMETER_GRUPID = "_grup_id";
        /// <summary>
        /// Parameter name for the per-row QR lookup, filled from each row's qr_code_id.
        /// </summary>
        private const string CS_PARAMETER_ID = "_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as HastaGrupSorguRequest;
            var response = new HastaGrupSorguResponse();

            try
            {
                ICommandExecuter commandExecuter = Build.GetCommandExecuter();

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(CS_PARAMETER_GRUPID, request.GrupId);
                var result = commandExecuter.ExecuteSpReader("fun_veresiye_grup_selectbygrupid", parameters);

                if (result.HasValue)
                {
                    response.VeresiyeGrup = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(result.FirstTable).ToList();
                }

                ParameterBag emanetparameters = new ParameterBag();
                emanetparameters.AddNewParameter(CS_PARAMETER_GRUPID, request.GrupId);
                var result2 = commandExecuter.ExecuteSpReader("fun_emanet_grup_selectbygrupid", emanetparameters);

                if (result2.HasValue)
                {
                    var list = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet>(result2.FirstTable).ToList();
                    // Created only when the emanet query returns a value; otherwise EmanetGrup is
                    // left as the response had it.
                    response.EmanetGrup = new List<HastaGrupEmanet>();

                    foreach (var item in list)
                    {
                        HastaGrupEmanet hgeman = new HastaGrupEmanet();

                        hgeman.EmanetBilgi = item;

                        // Starts as an empty object, so a row whose QR lookup returns nothing gets
                        // a blank QrObject instead of null.
                        ralsarel_tbl_qr_kod tbl_qr_kod = new ralsarel_tbl_qr_kod();
                        ParameterBag qr_param = new ParameterBag();
                        qr_param.AddNewParameter(CS_PARAMETER_ID, item.qr_code_id);

                        var result3 = commandExecuter.ExecuteSpReader("fun_emanet_qr_kod_select", qr_param);
                        if (result3.HasValue)
                        {
                            tbl_qr_kod = MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(result3.FirstTable.Rows[0]);
                        }
                        hgeman.QrObject = tbl_qr_kod;

                        response.EmanetGrup.Add(hgeman);
                    }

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
