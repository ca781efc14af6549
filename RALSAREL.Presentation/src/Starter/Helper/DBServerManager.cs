/*
 * Decides which database server the client uses and checks it against the server recorded in
 * RegHelper. CheckServer keeps RegHelper.DBServer when DatabaseConnectionHelper.CheckDBConnection
 * succeeds. Otherwise, on terminal machines only, FindValidServer searches the network and matches
 * the found servers against the stored server key; other machines get a
 * DatabaseConnectionException. CheckDbServerKey reads the key the connected database generates,
 * records it on first use, and rejects a different key unless manuel is set. CheckKibrisSurum
 * fills the KibrisSurum registry value from EczaneAyarlari settings when it is empty. RegHelper's
 * stored values are the state these methods share.
 */
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Os;
using RALSAREL.Common.Objects.CommonObjects.Exception;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Entegration.Track;
using RALSAREL.Presentation.Starter.Exceptions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace RALSAREL.Presentation.Starter.Helper
{
    public class DBServerManager
    {
        private static readonly Common.Objects.Logs.RalsarelLogger log = Common.Objects.Logs.RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// FindValidServer raises this with the status text as sender and null event args, so
        /// handlers must read the message from sender.
        /// </summary>
        public static EventHandler LoadEvent;

        /// <summary>
        /// Sunucu değiştiğinde veritabanında kayıtlı key değişiyor. Veritabanında önceden kayıtlı key ile register
        /// kaydedilen key karşılaştırılıyor. Eğer değişmişse kullanıcı popup verilerek bağlantının kesilmesi söz konusu.
        /// </summary>
        internal static void CheckDbServerKey(bool manuel = false)
        {
            try
            {
                // This queries the database, so it needs a live connection; a failing query lands
                // in the general catch below.
                string dbServerKey = GetGeneratedDbServerKey();

                if (!string.IsNullOrEmpty(RegHelper.DBServerKey) && dbServerKey.Equals(RegHelper.DBServerKey))
                {
                    log.Debug("Veritabanı eşleşmesi başarılı.");
                    return;
                }

                // An empty stored key counts as the first connection: the current database's key
                // is accepted and stored without question.
                if (string.IsNullOrEmpty(RegHelper.DBServerKey))
                {
                    RegHelper.DBServerKey = dbServerKey;
                    log.Info("[CheckDbServerKey] İlk bağlantı ile veritabanına ait ServerKey register kaydı yapıldı.");
                }
                else if (!dbServerKey.Equals(RegHelper.DBServerKey))
                {
                    // Reached only when the stored key is set and differs. An automatic check
                    // rejects the server, while manuel = true replaces the stored key, so later
                    // automatic checks pass.
                    if (!manuel)
                    {
                        log.Error("[CheckDbServerKey] RegHelper.DBServerKey ile bağlanılan veritabanının key'i eşleşmedi. Beklenen:" + RegHelper.DBServerKey + " Bulunan:" + dbServerKey);
                        // Host carries the registry server address. The dedicated catch rethrows
                        // this exception so the general catch cannot swallow it.
                        throw new InvalidDBServerException("Bağlanılan sunucu, önceden kayıtlı sunucunuzla eşleşmedi. Bu sunucuya bağlanmak istediğinizden emin değilseniz teknik destek ile görüşünüz.", RegHelper.DBServer);
                    }

                    RegHelper.DBServerKey = dbServerKey;
                    log.Info("[CheckDbServerKey] Kullanıcı onayı ile RegHelper.DBServerKey güncellendi.");
                }
            }
            catch (InvalidDBServerException) { throw; }
            catch (Exception ex)
            {
                // Any other error is logged and sent to the tracker, then swallowed. The method
                // returns normally and the stored key stays unchanged.
                log.Error("DBServerKey kontrolü yapılamadı", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("Check-DBServerKey", ex.Message);
            }
        }

        /// <summary>
        /// Returns at once when the raw registry value is non-empty. Otherwise it copies
        /// kibris_surum from the settings object into the registry, and that object must be a
        /// RalsarelAyarlarKeyValue.
        /// </summary>
        internal static void CheckKibrisSurum()
        {
            try
            {
                if (!string.IsNullOrEmpty(RegHelper.KibrisSurumRaw))
                {
                    return; // Check is not needed.
                }

                RegHelper.KibrisSurum = ((Common.StaticData.Ayarlar.RalsarelAyarlarKeyValue)Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar).kibris_surum;
                log.Info($"[CheckKibrisSurum] İlk bağlantı ile register KibrisSurum değeri ayarlardan set edildi: {RegHelper.KibrisSurum}");

                // Re-reads the raw value after the write; an empty result stops the connection.
                if (string.IsNullOrEmpty(RegHelper.KibrisSurumRaw))
                {
                    log.Error("[CheckKibrisSurum] Register KibrisSurum değeri set edildikten sonra hala boş. Bağlantıya devam edilmiyor.");
                    throw new DatabaseConnectionException("Sürüm bilgileriniz kaydedilemediği için bağlantı tamamlanamadı. Lütfen teknik destek ile görüşünüz.");
                }
            }
            catch (DatabaseConnectionException) { throw; }
            catch (Exception ex)
            {
                log.Error("[CheckKibrisSurum] KibrisSurum register değeri set edilirken hata oluştu.", ex);
                // Any other failure, such as a failed cast or a null settings object, becomes a
                // DatabaseConnectionException. The cause is only logged and is not attached as the
                // inner exception.
                throw new DatabaseConnectionException("Sürüm bilgileriniz alınamadığı için bağlantı tamamlanamadı. Lütfen teknik destek ile görüşünüz.");
            }
        }

        public static string GetGeneratedDbServerKey()
        {
            // Executes fun_get_generated_db_server_key through ExecuteSpReader and converts row 0,
            // column 0 of the first table to a string.
            return (Convert.ToString(
                Data.DependencyController.Build.GetCommandExecuter(true)
                .ExecuteSpReader("fun_get_generated_db_server_key")
                .FirstTable
                .Rows[0][0]));
        }

        internal static string CheckServer()
        {
            // A working connection to the configured server is kept as it is; no key comparison
            // happens here.
            if (DatabaseConnectionHelper.CheckDBConnection())
                return RegHelper.DBServer;

            // Only terminal machines search the network for another server; any other machine
            // fails at once.
            if (RegHelper.IsTerminalMachine)
                return FindValidServer();
            else
                throw new DatabaseConnectionException(
                    "Veritabanı sunucusu ile bağlantınız yapılamadı. Lütfen teknik destek ile görüşünüz.");
        }

        internal static string FindValidServer()
        {
            LoadEvent?.Invoke("Ana bilgisayarınızla bağlantı kurulmaya çalışılıyor... \n" +
                              "Bu bilgisayara ilk defa kurulum yapmıyorsanız Ana bilgisayarınız kapalı ya da Sabit IP değilse IP bilgisi değişmiş olabilir.\n" +
                              "Bu işlem birkaç dakika sürebilir. Lütfen bekleyiniz ...", null);
            // An empty discovery list aborts with a troubleshooting checklist for the user.
            List<ServerInfo> serverInfos = ServerFinder.FindRalsarelServerFunc();
            if (!serverInfos.Any())
            {
                throw new DatabaseConnectionException(
                    $"Ağda açık sunucu bulunamadı. Lütfen aşağıdaki adımları kontrol ediniz." + Environment.NewLine +
                    $"- Sunucu bilgisayarınızın açık olduğundan emin olunuz." + Environment.NewLine +
                    $"- Sunucu bilgisayardaki RxRALSAREL uygulamasının açılabilir olduğundan emin olunuz." + Environment.NewLine +
                    $"- Antivirüs uygulamanız varsa RxRALSAREL ve Ağ kurallarının tanımı yapılması için bilgisayar satıcınızla görüşünüz." + Environment.NewLine +
                    $"- Sunucu bilgisayarınızda RxRALSAREL uygulaması açılmıyorsa lütfen destek hattını arayınız.");
            }

            ServerInfo server;
            if (serverInfos.Count == 1)
            {
                server = serverInfos.First();
                // A single server is accepted when its key equals the stored key, whatever its
                // host. The two returns differ only in the warning they log.
                if (!string.IsNullOrEmpty(server.ServerKey) && server.ServerKey.Equals(RegHelper.DBServerKey))
                {
                    if (RegHelper.DBServer == server.Host)
                    {
                        log.Warn("Sunucu adresi aynı, sunucu terminalden geç açıldı ya da veritabanı bağlantısı geç sağlandı.");
                        return server.Host;
                    }
                    log.Warn("Aktif sunucunun IP adresi değişmiş. Sunucu IP sabitlenmeli. Eski IP:" + RegHelper.DBServer + " Yeni IP:" + server.Host);
                    return server.Host;
                }

                // With no stored key, any server that reports a non-empty key is paired. The key
                // is not stored here.
                if (string.IsNullOrEmpty(RegHelper.DBServerKey) && !string.IsNullOrEmpty(server.ServerKey))
                {
                    log.Info("Yeni terminal ağdaki sunucu ile eşleştirildi.");
                    return server.Host;
                }

                // The remaining cases, a differing key or a server that reports no key, are
                // rejected with the found host attached.
                log.Error("Aktif sunucu DBServerKey ile eşleşmedi. Bulunan: " + server.ServerKey + "  Beklenen: " + RegHelper.DBServerKey);
                throw new InvalidDBServerException("Ağınızda yeni bir sunucu bulundu ancak mevcut sunucu bilgilerinizle eşleşmedi. Bu sunucuya bağlanmak istediğinizden emin olun", server.Host);
            }

            log.Warn($"!!!Ağda birden fazla sunucu bulundu...");
            // With several servers, only exact matches of the stored key count. Example: keys A,
            // B, A with A stored give two matches and throw; keys A, B, C give one match and
            // return its host.
            var eslesenSunucular = serverInfos.Where(kv => kv.ServerKey == RegHelper.DBServerKey).ToList();
            if (eslesenSunucular.Count == 1)
            {
                log.Warn("Aktif sunucunun IP adresi mevcut sunucu ile aynı değil. Sunucu IP sabitlenmeli.");
                return eslesenSunucular.FirstOrDefault().Host;
            }
            else
                throw new InvalidDBServerException($"Ağda birden fazla sunucu bulundu. Kayıtlarınızın eksik olmaması için sunucuları kontrol ediniz." + Environment.NewLine +
                $"Uygulamanın bulunduğu sunucunun IP bilgisi değişmiş olabilir." + Environment.NewLine +
                $"Yeni sunucu kurulumu yaptıysanız eski sunucunuz kapalı olabilir ya da sayım için kurulan sunucu açık kalmış olabilir." + Environment.NewLine +
                $"Kullanmak istediğiniz sunucuya ait IP bilgisini girerek bağlanabilirsiniz." + Environment.NewLine +
                $"Bulunan Sunucular:" + Environment.NewLine +
                $"- {string.Join($"{Environment.NewLine}- ", serverInfos.Select(x => x.Host))}");
        }
    }
}
