/*
 * Data contract for a user account with name, password, id and a RALSARELUserTypes level, plus a
 * check against that level.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.SystemTypes
{
    [DataContract]
    public class RALSARELUser
    {
        private string _username;
        private string _password;
        private RALSARELUserTypes _userTypes;
        private int _userId;

        [DataMember]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [DataMember]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [DataMember]
        public RALSARELUserTypes UserType
        {
            get { return _userTypes; }
            set { _userTypes = value; }
        }

        [DataMember]
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Compares the numeric values of the two types and treats a lower number as more
        /// authority. A user whose type is 1 passes a check for 2 and for 1, but a user whose type
        /// is 3 fails a check for 2.
        /// </summary>
        public bool ControlAuthority(RALSARELUserTypes UserTypeValue)
        {
            if ((int)_userTypes <= (int)UserTypeValue)
                return true;
            else
                return false;
        }
    }

}
