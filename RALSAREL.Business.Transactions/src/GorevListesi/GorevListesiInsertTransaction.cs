/*
 * Creates a calendar appointment together with its checklist and its assigned users in one
 * database call. The appointment fields are copied from the request's appointment object into
 * named parameters. The checklist and the user id list from the request are added beside them, and
 * fun_appointment_checklist_insert stores everything. The outcome is reported only through
 * IsTransactionSuccess, and the generated appointment id is not returned in the response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.GorevListesi;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class GorevListesiInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            GorevListesiObjectInsertRequest request = requestMessage as GorevListesiObjectInsertRequest;
            GorevListesiObjectInsertResponse response = new GorevListesiObjectInsertResponse();

            ralsarel_tbl_takvim_appointment appointment = request.appointment;
            // When the request carries an already open command executer it is reused; otherwise a
            // new one is built through the dependency controller.
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = request.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();

                var appointmentts = request.appointment;

                // The appointment id is generated here as a fresh GUID string, so any
                // appointment_id already set on the incoming object is never sent.
                parameters.AddNewParameter("_appointment_id", Guid.NewGuid().ToString());
                parameters.AddNewParameter("_subject", appointmentts.subject);
                parameters.AddNewParameter("_body", appointmentts.body);
                parameters.AddNewParameter("_start_date", appointmentts.start_date);
                parameters.AddNewParameter("_end_date", appointmentts.end_date);
                parameters.AddNewParameter("_is_all_day_event", appointmentts.is_all_day_event);
                parameters.AddNewParameter("_recurrence_pattern", appointmentts.recurrence_pattern);
                parameters.AddNewParameter("_location", appointmentts.location);
                parameters.AddNewParameter("_url", appointmentts.url);
                parameters.AddNewParameter("_timer_maker", appointmentts.timer_maker);
                parameters.AddNewParameter("_category", appointmentts.category);
                parameters.AddNewParameter("_is_checked", appointmentts.is_checked);
                parameters.AddNewParameter("_cek_senet_uyarisi", appointmentts.cek_senet_uyarisi);
                parameters.AddNewParameter("_islem_tipi", appointmentts.islem_tipi);
                parameters.AddNewParameter("_id", appointmentts.id);
                parameters.AddNewParameter("_emanet_uyarisi", appointmentts.emanet_uyarisi);
                parameters.AddNewParameter("_gorev_tipi", appointmentts.gorev_tipi);
                // The checklist and the user id list come from the request itself, not from the
                // appointment object, and each is passed as a single parameter value.
                parameters.AddNewParameter("_gorev_liste ", request.CheckList);
                parameters.AddNewParameter("_kullanici_id_liste", request.KullaniciIdList);
                // The adding user's id is sent only on insert; the update transaction has no
                // matching parameter.
                parameters.AddNewParameter("_ekleyen_id", appointmentts.ekleyen_id);

                // The returned rows are not read; success means only that the function ran without
                // throwing.
                var data = cmdExecuter.ExecuteSpReader("fun_appointment_checklist_insert", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                // A null appointment on the request also ends up here, because its first field
                // access throws inside the try and the flag becomes false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
