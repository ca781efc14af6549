/*
 * Checks a set of QR entries against the database and returns the ones that the stored procedure
 * reports as unsuitable. The entries are split into four parallel string lists: trade number,
 * expiry, batch and serial. Each list is sent as MySQL text to
 * "fun_takas_verilen_qr_uygunluk_kontrol", and the returned rows are mapped into
 * ralsarel_tbl_qr_kod records. On an exception, the message is placed in the response and the flag
 * is set to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// takas verilirken qr kodlarının uygunluğu kontrol ediliyor
    /// </summary>
    public class TakasVerilenQRKodControlTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter names of the check procedure. Each one receives one column of the QR set.
        /// </summary>
        const string CS_global_ticaret_numarasi_list = "_global_ticaret_numarasi_list";
        const string CS_miad_list = "_miad_list";
        const string CS_parti_numarasi_list = "_parti_numarasi_list";
        const string CS_seri_numarasi_list = "_seri_numarasi_list";


        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            EmanetQRKodControlRequest req = RequestMessage as EmanetQRKodControlRequest;
            EmanetQRKodControlResponse res = new EmanetQRKodControlResponse();


            //kontrol edilmesi istenilen qr seti
            List<string> _globalTicaretNumarasiList = req.EmanetQrList.Select(ex => ex.global_ticaret_numarasi).ToList();
            // Expiry dates are sent as year-month-day text with zero padding, so the procedure
            // receives them in a fixed format. Index i in all four lists refers to the same QR
            // entry.
            List<string> _miadList = req.EmanetQrList.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
            List<string> _parti_numarasiList = req.EmanetQrList.Select(ex => ex.parti_numarasi).ToList();
            List<string> _seriNumarasiList = req.EmanetQrList.Select(ex => ex.seri_numarasi).ToList();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                //yardımcı çalışmalara uyumlu olup, qr list arasında bulunanların filtresini yapacak parametre setinin hazırlanması
                ParameterBag pInsert = new ParameterBag();
                // Each list is passed with the MySqlText special type, so the procedure receives
                // the whole column in one parameter.
                pInsert.AddNewParameterSpecialType(CS_global_ticaret_numarasi_list, _globalTicaretNumarasiList, SpecialTypes.MySqlText);
                pInsert.AddNewParameterSpecialType(CS_miad_list, _miadList, SpecialTypes.MySqlText);
                pInsert.AddNewParameterSpecialType(CS_parti_numarasi_list, _parti_numarasiList, SpecialTypes.MySqlText);
                pInsert.AddNewParameterSpecialType(CS_seri_numarasi_list, _seriNumarasiList, SpecialTypes.MySqlText);

                //yardımcı çalışmalara uyumlu olup, qr list arasında bulunanların filtresini yapan sorgu
                ResultBag resultData = comExe.ExecuteSpReader("fun_takas_verilen_qr_uygunluk_kontrol", pInsert);
                // An empty result means every QR entry passed the check: the response is still
                // successful and UygunOlmayanQrList is an empty list, not null.
                res.IsTransactionSuccess = true;
                List<ralsarel_tbl_qr_kod> er = new List<ralsarel_tbl_qr_kod>();
                if (resultData.HasValue)
                {
                    er = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultData.FirstTable);
                }
                res.UygunOlmayanQrList = er;

                return res;
            }
            catch (Exception ex)
            {
                // The exception message is returned to the caller in ErrorMessageText as well as
                // the failed flag.
                res.IsTransactionSuccess = false;
                res.ErrorMessageText = ex.Message;
            }
            return res;
        }
    }
}
