/*
 * Reads every row returned by fun_kritik_stok_selectall and maps the first result table into an
 * array of KritikStokBilgisi held in SelectedAllItem. Success is set only when the reader reports
 * a value. An exception is caught and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KritikStokSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                var responst = CommandExecuter.ExecuteSpReader("fun_kritik_stok_selectall");

                // A result without a value leaves both SelectedAllItem and IsTransactionSuccess
                // unset rather than explicitly false.
                if (responst.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<KritikStokBilgisi>(responst.FirstTable);
                }

            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
    /// <summary>
    /// Holds one mapped row of the critical stock result, with stock and critical stock amounts
    /// read as int for comparison by the caller.
    /// </summary>
    public class KritikStokBilgisi
    {
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public string urun_adi { get; set; }

        [DataMember]
        public string urun_barkod { get; set; }

        [DataMember]
        public int stok_miktari { get; set; }

        [DataMember]
        public int kritik_stok_miktari { get; set; }
    }
}
