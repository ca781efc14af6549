/*
 * Inserts a ralsarel_tbl_takvim_appointment through a stored function, passing a freshly generated
 * GUID as appointment_id along with each field of the item. The request's own item is returned as
 * InsertedItem. When rows come back, its appointment_id is overwritten with the first cell of the
 * first result row.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takvim
{
    public class TakvimInsertTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            ralsarel_tbl_takvim_appointment insertItem;
            // This cast is outside the try, so a null request throws to the caller instead of
            // becoming a failed response; an item of another type becomes null and fails inside
            // the try.
            insertItem = Request.InsertItem as ralsarel_tbl_takvim_appointment;
         
            // Reuses an executer supplied by the caller, so the insert runs on it; otherwise a new
            // one is built.
            ICommandExecuter cmd = Request.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter();

          
            try
            {
                ParameterBag param = new ParameterBag();
                // Same object as insertItem, cast a second time; the parameters are read from it.
                ralsarel_tbl_takvim_appointment insertedObject = Request.InsertItem as ralsarel_tbl_takvim_appointment;

                // A new id is generated on each call and sent as text, so any appointment_id
                // already on the item is not passed.
                Guid id = Guid.NewGuid();
                param.AddNewParameter("_appointment_id", id.ToString());
                param.AddNewParameter("_subject", insertedObject.subject);
                param.AddNewParameter("_body", insertedObject.body);
                param.AddNewParameter("_start_date", insertedObject.start_date);
                param.AddNewParameter("_end_date", insertedObject.end_date);
                param.AddNewParameter("_is_all_day_event", insertedObject.is_all_day_event);
                param.AddNewParameter("_recurrence_pattern", insertedObject.recurrence_pattern);
                param.AddNewParameter("_location", insertedObject.location);
                param.AddNewParameter("_url", insertedObject.url);
                param.AddNewParameter("_timer_maker", insertedObject.timer_maker);
                param.AddNewParameter("_category", insertedObject.category);
                param.AddNewParameter("_is_checked", insertedObject.is_checked);
                param.AddNewParameter("_cek_senet_uyarisi", insertedObject.cek_senet_uyarisi);
                param.AddNewParameter("_islem_tipi", insertedObject.islem_tipi);
                // Both _appointment_id and _id are passed; _id comes from the item's own id field.
                param.AddNewParameter("_id",insertedObject.id);
                param.AddNewParameter("_emanet_uyarisi", insertedObject.emanet_uyarisi);
                param.AddNewParameter("_gorev_tipi", insertedObject.gorev_tipi);

                ResultBag result = cmd.ExecuteSpReader("fun_takvim_appointment_insert", param);
               

                Response.InsertedItem = insertItem;
                // The function's value replaces appointment_id on the returned object. With no
                // rows the object keeps the appointment_id it already had, not the generated GUID.
                if (result.HasValue)
                {
                   
                    (Response.InsertedItem as ralsarel_tbl_takvim_appointment).appointment_id =
                   System.Convert.ToString(result.FirstTable.Rows[0][0]);
                }

                Response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
               
                // The exception is discarded, and InsertedItem may already be set when failure is
                // reported.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
