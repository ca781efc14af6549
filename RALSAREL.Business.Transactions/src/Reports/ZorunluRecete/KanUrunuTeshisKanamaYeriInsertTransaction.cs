/*
 * Saves the teshis_kanama_yeri entry for one recete through fun_teshis_kanama_yeri_insert_update.
 * It sends the recete id, hasta_adi, tckn, the entry text, recete_tarih, protokol_no and
 * recete_turu. Success means only that the database call completed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Reports.ZorunluRecete
{
    public class KanUrunuTeshisKanamaYeriInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // No null check is done. A null or mistyped request throws at the first field read
            // inside the try and comes back as a failed response.
            KanUrunuTeshisKanamaYeriInsertRequest request = RequestMessage as KanUrunuTeshisKanamaYeriInsertRequest;
            KanUrunuTeshisKanamaYeriInsertResponse response = new KanUrunuTeshisKanamaYeriInsertResponse();

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                // The parameter names must match those that fun_teshis_kanama_yeri_insert_update
                // declares, since the executer passes the bag by name.
                prmBag.AddNewParameter("_recete_id", request.recete_id);
                prmBag.AddNewParameter("_hasta_adi", request.hasta_adi);
                prmBag.AddNewParameter("_tckn", request.tckn);
                prmBag.AddNewParameter("_teshis_kanama_yeri", request.teshis_kanama_yeri);
                prmBag.AddNewParameter("_recete_tarih", request.recete_tarih);
                prmBag.AddNewParameter("_protokol_no", request.protokol_no);
                prmBag.AddNewParameter("_recete_turu", request.recete_turu);
                var r = _executer.ExecuteSpReader("fun_teshis_kanama_yeri_insert_update",
                    prmBag
                    ).HasValue;

                // Success is set whenever the function returns without throwing, whether or not it
                // produced rows.
                response.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                // Any exception, database or otherwise, becomes a false flag with no detail kept.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }

}
