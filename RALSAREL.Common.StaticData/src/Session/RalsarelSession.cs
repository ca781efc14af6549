/*
 * Keeps the user's name, password, id, type and properties, plus a shared key/value store, in
 * static fields for the whole process, and offers RalsarelPageSession as a separate store per
 * instance. UserName and UserPassword must be set before SetRalsarelUserId, which reads the
 * matching row and fills id, type and properties. SaveRalsarelUserProperties then writes
 * properties back to the row for that id. Both stores wrap the Hashtable in RalsarelHash.
 */
using System.Collections;
using System.Data;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Data;

namespace RALSAREL.Common.StaticData.Session
{
    /// <summary>
    /// SessionData is protected internal, which lets RalsarelPageSession clear it and set it to
    /// null.
    /// </summary>
    internal class RalsarelHash
    {
        protected internal Hashtable SessionData;

        public RalsarelHash()
        {
            SessionData = new Hashtable();
        }
    }

    public static class RalsarelSession
    {
        private static bool _terminating = false;
        private static System.Guid _sessionGuid;
        private static string _userName;
        private static string _userPassword;
        private static RALSARELUserTypes _userType;
        private static UserProperties _userProperties;
        private static int _userId;

        public static string UserPassword
        {
            get
            {
                return _userPassword;
            }
            set
            {
                _userPassword = value;
            }
        }

        public static string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        public static System.Guid SessionGuid
        {
            get
            {
                return _sessionGuid;
            }
            set
            {
                _sessionGuid = value;
            }
        }

        public static RALSARELUserTypes UserType
        {
            get
            {
                return _userType;
            }
        }

        public static int UserId
        {
            get
            {
                return _userId;
            }
        }

        public static bool Terminating
        {
            get
            {
                return _terminating;
            }
            set
            {
                _terminating = value;
            }
        }

        public static UserProperties Properties
        {
            get
            {
                return _userProperties;
            }
            set
            {
                _userProperties = value;
            }
        }

        public static void SetUserId(int uId)
        {
            _userId = uId;
        }

        /// <summary>
        /// The int is cast without checking that it names a defined member, so an unknown number is
        /// kept as that raw value.
        /// </summary>
        public static void SetUserType(int uType)
        {
            _userType = (RALSARELUserTypes)uType;
        }

        /// <summary>
        /// Builds a new object from the current static values; Properties is not copied into it,
        /// and later setter calls do not change the returned user.
        /// </summary>
        public static RALSARELUser GetRalsarelUser()
        {
            var user = new RALSARELUser
            {
                UserId = _userId,
                Password = _userPassword,
                Username = _userName,
                UserType = _userType
            };

            return user;
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside the quoted literals below; null
        /// stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Only the first returned row is read. On a false result, id, type and properties keep
        /// whatever they held before.
        /// </summary>
        public static bool SetRalsarelUserId()
        {
            var res = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand(string.Format("SELECT id,kullanici_tipi,properties FROM ralsarel_tbl_kullanicilar WHERE kullanici_adi = '{0}' AND kullanici_sifre = '{1}' AND  ( is_deleted is null or  is_deleted = false );", EscapeSqlLiteral(_userName), EscapeSqlLiteral(_userPassword)), false);

            if (res.HasValue)
            {
                // Field<short> and Field<int> cast the column values directly and throw
                // InvalidCastException when the stored types differ.
                _userId = res.FirstTable.Rows[0].Field<short>("id");
                _userType = (RALSARELUserTypes)res.FirstTable.Rows[0].Field<int>("kullanici_tipi");
                var jsonResult = res.FirstTable.Rows[0].Field<string>("properties");
                // Empty or missing properties yield a new UserProperties, so Properties is
                // non-null after any successful call.
                if (!string.IsNullOrEmpty(jsonResult))
                {
                    _userProperties = JsonHelper.Deserialize<UserProperties>(jsonResult);
                }
                else
                {
                    _userProperties = new UserProperties();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Targets the row of the current _userId, so an id must have been set first; the static
        /// Properties value is not updated by this call.
        /// </summary>
        public static void SaveRalsarelUserProperties(UserProperties userProperties)
        {
            var cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            var userPropJson = JsonHelper.Serialize(userProperties);
            var sqlStr = string.Format("UPDATE ralsarel_tbl_kullanicilar SET properties = '{0}' WHERE id={1};",
                EscapeSqlLiteral(userPropJson), _userId);

            cmd.ExecuteCommandNonReader(sqlStr, false);
        }

        private static RalsarelHash _ralsarelHash = new RalsarelHash();

        /// <summary>
        /// Hashtable's indexer returns null for a missing key, and as turns a value of another type
        /// into null, so callers cannot tell these two cases apart.
        /// </summary>
        public static T GetData<T>(string keyName) where T : class
        {
            return _ralsarelHash.SessionData[keyName] as T;
        }

        public static void SetData(string keyName, object value)
        {
            _ralsarelHash.SessionData[keyName] = value;
        }
    }

    public class RalsarelPageSession : System.IDisposable
    {
        private RalsarelHash _ralsarelHash;

        public RalsarelPageSession()
        {
            _ralsarelHash = new RalsarelHash();
        }

        public T GetData<T>(string keyName) where T : class
        {
            return _ralsarelHash.SessionData[keyName] as T;
        }

        public void SetData(string keyName, object value)
        {
            _ralsarelHash.SessionData[keyName] = value;
        }

        /// <summary>
        /// After Dispose, SessionData is null, so GetData or SetData on the same instance throws
        /// NullReferenceException; a second Dispose does nothing because of the null check.
        /// </summary>
        public void Dispose()
        {
            if (_ralsarelHash.SessionData != null)
            {
                _ralsarelHash.SessionData.Clear();

                _ralsarelHash.SessionData = null;
            }
        }
    }
}
