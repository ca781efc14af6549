/*
 * Data contract for an ITS account whose user name and GLN arrive as decimals and are kept as
 * strings.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.SystemTypes
{
    [DataContract]
    public class ITSUser
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string GLN { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public ITSUserType UserType { get; set; }

        /// <summary>
        /// Converts the decimals with ToString, which keeps their scale, so 12345m becomes "12345"
        /// but 12345.0m becomes "12345.0".
        /// </summary>
        public ITSUser(decimal _Username, decimal _GLN, string _Description, string _Password, ITSUserType _UserType)
        {
            this.Username = _Username.ToString();
            this.GLN      = _GLN.ToString();
            this.Description = _Description;
            this.Password    = _Password;
            this.UserType    = _UserType;
        }

        /// <summary>
        /// Formats as user name, " - ", then description, for example "12345 - Main".
        /// </summary>
        public override string ToString()
        {
            return this.Username.ToString() + " - " + this.Description;
        }
    }
}
