/*
 * Searches patients by a set of filter fields and returns the matching rows as hastaList. Each
 * request property is sent to fun_cari_hasta_selectfiltered under its own parameter name. How
 * empty or null filters narrow the result is decided by the stored function. A new command
 * executer is built for every call, and exceptions are reported only as IsTransactionSuccess
 * false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
   public class PatientCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaSelectFilteredRequest selectAllRqMessage = RequestMessage as HastaSelectFilteredRequest;
            HastaSelectFilteredResponse selectAllRsMessage = new HastaSelectFilteredResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                
                ParameterBag SpParameter = new ParameterBag();
                // A null or wrong-typed request does not throw here. The parameters are simply not
                // added, and the function is called with an empty ParameterBag.
                if(selectAllRqMessage != null)
                {
                    // Ten filters are added in a fixed order. Their values are passed as they
                    // stand, with no null or empty check in this method.
                    SpParameter.AddNewParameter("_adi", selectAllRqMessage.adi);
                    SpParameter.AddNewParameter("_soyadi", selectAllRqMessage.soyadi);
                    SpParameter.AddNewParameter("_cinsiyeti", selectAllRqMessage.cinsiyet);
                    SpParameter.AddNewParameter("_hasta_cari_grup_id", selectAllRqMessage.hasta_cari_grup_id);
                    SpParameter.AddNewParameter("_sehir", selectAllRqMessage.sehir);
                    SpParameter.AddNewParameter("_semt", selectAllRqMessage.semt);
                    SpParameter.AddNewParameter("_ozel_indirim_orani", selectAllRqMessage.ozel_indirim_orani);
                    SpParameter.AddNewParameter("_satis_fiyat_secim", selectAllRqMessage.satis_fiyat_secim);
                    SpParameter.AddNewParameter("_teshis_grup_tani", selectAllRqMessage.teshis_grup_tani);
                    SpParameter.AddNewParameter("_teshis_grup_id", selectAllRqMessage.teshis_grup_id);
                }
                // Runs whether or not the request was usable, so the stored function is always
                // called once.
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_selectfiltered", SpParameter);
                if (ResTbl.HasValue)
                {
                    // All rows of the first result table are mapped and copied into a list.
                    selectAllRsMessage.hastaList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(ResTbl.FirstTable).ToList();
                }
                // Set whether or not rows came back. When HasValue is false, hastaList keeps the
                // response constructor's value.
                selectAllRsMessage.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                selectAllRsMessage.IsTransactionSuccess = false;
            }
            return selectAllRsMessage;
        }
    }
}
