/*
 * Saves the QR records of a request one by one through fun_medula_qr_insert, skipping items
 * without a usable prescription number. ParameterHelper.InsertParametersBuilder builds each item's
 * insert parameters from the item itself. The caller may supply the executer.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaQrInsertTransaction : BaseBusinessTransaction
    {

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaQRInsertRequest;

            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse response = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse();
            try
            {

                foreach (var item in request.MedulaQrList)
                {
                    bool itsReceteFaturaYapilabilirMi = request.HizliKarekod || !string.IsNullOrWhiteSpace(item.recete_no);

                    // An item is stored only when its recete_no is non-blank and not the text "0";
                    // for example, a recete_no of "0" or "  " is skipped.
                    if (!string.IsNullOrWhiteSpace(item.recete_no) && item.recete_no != "0")
                    {
                        if (itsReceteFaturaYapilabilirMi)
                        {
                            // When the request carries an OpenCommandExecuter it is reused, so the
                            // inserts run on the caller's executer; otherwise a new one is
                            // obtained for each item.
                            var db = request.OpenCommandExecuter == null ? Data.DependencyController.Build.GetCommandExecuter(true) : request.OpenCommandExecuter;
                            var insertParameterBag = ParameterHelper.InsertParametersBuilder.Build(item);
                            db.ExecuteSpReader("fun_medula_qr_insert", insertParameterBag);
                            // This is overwritten on every insert, so after the loop it holds the
                            // last item stored, or stays unassigned if none was.
                            response.InsertedItem = item;
                        }
                    }
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // An exception stops the loop, so items before the failing one may already be
                // stored while the flag reads false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
