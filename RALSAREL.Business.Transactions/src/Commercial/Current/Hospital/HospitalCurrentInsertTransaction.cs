/*
 * Inserts a hospital account record after first filling its name and province from a backup table
 * keyed by hospital number. ExecuteTransaction queries fun_cari_hastane_yedek_selectby_hastaneno
 * with the record's hastaneno and copies hastaneadi and il from the first row when one exists. If
 * the name is still empty it builds one, then creates insert parameters from the whole object and
 * calls fun_cari_hastane_insert. The new id from the first cell of the result is written back onto
 * the same object, which is returned as InsertedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CariHareketleriTakibi;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.EKLE;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // These lines run before the try block, so a request that is not an
            // ObjectInsertRequest throws to the caller. An item of another type becomes null and
            // throws inside the try.
            var insertObject = request.InsertItem as ralsarel_tbl_cari_hastane;
            // Reusing request.OpenCommandExecuter lets this insert run on an executer the caller
            // already holds, alongside its other calls.
            var commandExecuter = request.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : request.OpenCommandExecuter;

            try
            {
                ParameterBag parameters = new ParameterBag();

                parameters.AddNewParameter("_hastaneno", insertObject.hastaneno);

                var resultReferans = commandExecuter.ExecuteSpReader("fun_cari_hastane_yedek_selectby_hastaneno", parameters);
                // A backup row overwrites hastaneadi and il even when the caller supplied them.
                if (resultReferans.HasValue)
                {
                    ralsarel_tbl_cari_hastane_yedek referansData = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hastane_yedek>(resultReferans.FirstTable.Rows[0]);
                    

                    insertObject.hastaneadi = referansData.hastaneadi;
                    insertObject.il = referansData.il;
                }

                // Example: hastaneno 1234 with no backup row and no name gives "1234 NOLU SAĞLIK
                // TESİSİ".
                if(String.IsNullOrEmpty(insertObject.hastaneadi))
                {
                    insertObject.hastaneadi = insertObject.hastaneno + " NOLU SAĞLIK TESİSİ";
                }
                

                var parameters1 = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertObject);
                var result = commandExecuter.ExecuteSpReader("fun_cari_hastane_insert", parameters1);
                // Success is set before the id is read. If converting the returned id throws, the
                // catch sets success back to false, while InsertedItem stays assigned.
                response.IsTransactionSuccess = true;
                response.InsertedItem = insertObject;
                if (result.HasValue)
                    (response.InsertedItem as ralsarel_tbl_cari_hastane).id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
            }
            catch{
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
