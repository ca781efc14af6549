/*
 * Takes a list of tckn values and fetches the matching patients with one call to
 * fun_cari_hasta_selectlist_bytckn. It then splits the input into the patients found and the tckn
 * values with no patient. The command executer is always built new.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentSelectListByTCKNTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_tckn";
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PatientSelectListTcknRequest PatientListByTCKNRqMessage = RequestMessage as PatientSelectListTcknRequest;
            PatientSelectListTcknResponse CurrentResponse = new PatientSelectListTcknResponse();
            // Both lists start empty, so callers get non-null lists even when the lookup finds
            // nothing or throws.
            CurrentResponse.matched_list = new List<ralsarel_tbl_cari_hasta>();
            CurrentResponse.unmatched_list = new List<string>();
            var PatientCurrentTOList = new List<ralsarel_tbl_cari_hasta>();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter(IdentifyColumnField, PatientListByTCKNRqMessage.tckn);

                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_selectlist_bytckn", SpParameter);

                // When HasValue is false, matched_list stays empty and every input tckn ends up in
                // unmatched_list below.
                if (ResTbl.HasValue)
                {
                    PatientCurrentTOList = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hasta>(ResTbl.FirstTable);
                    CurrentResponse.matched_list = PatientCurrentTOList;
                }

                // Must run after matched_list is filled. For example, input {"a","b","c"} with
                // patients returned for "a" and "c" gives unmatched_list {"b"}. Duplicates in the
                // input are kept. Matching is exact string equality. The matched tckn values are
                // re-scanned for every input item.
                CurrentResponse.unmatched_list = PatientListByTCKNRqMessage.tckn.Where(ex => !CurrentResponse.matched_list.Select(x => x.tckn).Contains(ex)).ToList();
                CurrentResponse.IsTransactionSuccess = true;
            }
            catch
            {
                // If the stored function call throws, both lists stay at their initial empty
                // values.
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
