/*
 * Applies a batch of invoice updates in one database script and reports which QR codes could not
 * be detached. The request's QR codes go through FaturaAktarimHelper first. One generated update
 * statement per invoice and a requirement-update command are then wrapped between the creation of
 * a temporary table kaldirilamayan_qr_kodlar and a final SELECT from it. Returned rows are split
 * by qr_hata_durum into the response's two QR lists. Any exception inside the try is logged and
 * turned into a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaListUpdateTransaction : BaseBusinessTransaction
    {
        private const string ErrorMessage = "Faturaya ait karekodlardan satılan karekodlar faturadan kaldırılmıştır. Lütfen önce satış işlemini düzenleyiniz.";

        /// <summary>
        /// Classifies the transaction for authorization as a Ticari-function Guncelleme operation.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Ticari;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Guncelleme;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The cast and the calls before the try block are outside the catch, so a failure
            // there reaches the caller instead of becoming a failed response.
            FaturaListUpdateRequest request = RequestMessage as FaturaListUpdateRequest;

            string updateCommands = string.Empty;

            // Runs before any SQL is generated, so the update commands are built from whatever
            // state this call leaves the request in.
            FaturaAktarimHelper.HataliQrKodlariTemizle(request);

            foreach (var updateFaturaRequest in request.GuncellemeFaturalari)
            {
                var sql = CommandBuilderHelper.GenerateFaturaUpdateSql(updateFaturaRequest);
                // Nothing is inserted between the pieces, so each generated string must end its
                // own statement for the combined script to parse.
                updateCommands += sql;
            }
            // Added after all invoice updates, so it runs once against the state they leave and
            // before the final SELECT.
            string ayristirmaSql = CommandBuilderHelper.GetKarekodZorunlulukUpdateCommand(request);
            // The DO block creates the temp table ahead of every appended statement so they can
            // reference it. ON COMMIT DROP removes it when the transaction ends.
            updateCommands = @"DO $$ 
BEGIN
CREATE TEMP TABLE kaldirilamayan_qr_kodlar
(
	qr_code_id integer,
	qr_hata_durum integer,
	qr_kod_tipi integer,
	qr_kod_ek_bilgi integer,
	qr_kod_son_yer_id integer,
	fatura_id integer)
ON COMMIT DROP;
END $$;
" + updateCommands + ayristirmaSql +
@"SELECT * FROM kaldirilamayan_qr_kodlar";

            FaturaUpdateResponse result = new FaturaUpdateResponse();
            ICommandExecuter cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ResultBag commandResult = cmd.ExecuteReaderCommand(updateCommands, true);
                // Success is set as soon as the script returns; an empty result still succeeds
                // with both QR lists left unset.
                result.IsTransactionSuccess = true;
                if (commandResult.HasValue)
                {
                    List<kaldirilamayan_qr_kod> kaldirilamayacaklar =
                        MappingHelper.MapMultipleObject<kaldirilamayan_qr_kod>(commandResult.FirstTable);
                    var uygunOlmayanlar = new List<GuncellemeKarekodBilgisi>();
                    var uygunlar = new List<GuncellemeKarekodBilgisi>();
                    // Example: a row with qr_code_id 7, qr_hata_durum AlimIade0Eder,
                    // qr_kod_ek_bilgi 2 and qr_kod_son_yer_id 40 becomes QrKodId 7,
                    // QrKodBulunduguYer 2, KayitAnahtarId 40 in UygunOlmayanQrKodlar.
                    var alimIadedekiler = kaldirilamayacaklar
                        .Where(ex => ex.qr_hata_durum == (int) HataDurumu.AlimIade0Eder).ToList();
                    if (alimIadedekiler != null && alimIadedekiler.Count > 0)
                    {
                        foreach (var ai in alimIadedekiler)
                        {
                            uygunOlmayanlar.Add(new GuncellemeKarekodBilgisi()
                            {
                                KayitAnahtarId = ai.qr_kod_son_yer_id,
                                QrKodBulunduguYer = ai.qr_kod_ek_bilgi,
                                QrKodId = ai.qr_code_id
                            });
                        }
                    }
                    
                    // Satildigi rows keep only their QR id, get QrKodBulunduguYer -1 and are
                    // returned in AlimIadeQrKodlar; rows with any other qr_hata_durum appear in
                    // neither list.
                    var satildiSilinemez = kaldirilamayacaklar.Where(ex => ex.qr_hata_durum == (int) HataDurumu.Satildigi).ToList();
                    
                    foreach (var ai in satildiSilinemez)
                    {
                        uygunlar.Add(new GuncellemeKarekodBilgisi()
                        {
                            QrKodId = ai.qr_code_id,
                            QrKodBulunduguYer = -1
                        });
                    }
                    result.AlimIadeQrKodlar = uygunlar;
                    result.UygunOlmayanQrKodlar = uygunOlmayanlar;
            
                    result.IsTransactionSuccess = true;
                }
                else if (result != null && !string.IsNullOrEmpty(result.ErrorMessageText) &&
                         result.ErrorMessageText.Contains("FIDNF"))
                {
                    result.IsTransactionSuccess = false;
                    result.HasErrorMessage = true;
                    result.ErrorMessageText = "Silinmiş bir fatura için güncelleme gerçekleştirilemez.";
                    throw new Exception(result.ErrorMessageText);
                }
            }
            catch (Exception exp)
            {
                result.IsTransactionSuccess = false;
                result.HasErrorMessage = true;
                // A message containing FIDNF is replaced by a fixed user-facing text; other
                // messages pass through, and the raw message is logged under
                // TopluFaturaGuncelleme.
                result.ErrorMessageText = exp.Message.Contains("FIDNF") ? "Silinmiş bir fatura için güncelleme gerçekleştirilemez." : exp.Message;
                SystemHelpers.SaveLogs(exp.Message, "TopluFaturaGuncelleme");
            }

            return result;
        }
    }
}
