/*
 * Holds database and update-service connection settings and keeps each value only in encrypted
 * form. Every setter passes the value through EncryptBuilder.EncryptText before storing it in the
 * private field, and every getter calls EncryptBuilder.DecryptText on each read, so no plain value
 * is cached. The class is [Serializable], so field-based serializers write the encrypted field
 * contents, while reading a property always returns the decrypted value.
 */
using System;
using RALSAREL.Common.Objects.Encryption;

namespace RALSAREL.Common.Objects.SystemTypes
{
    [Serializable]
    public class DBOptions
    {
        private string dbPortField;

        private string dbHostField;

        private string dbUserNameField;

        private string dbPassfordField;

        private string lastDBVersionField;

        private string dbUpdateServiceUserNameField;
        
        private string dbUpdateServicePasswordField;
        
        private string dbDBNameField;


        /// <summary>
        /// Stored as the encrypted text of the number: setting 5432 stores EncryptText("5432"), and
        /// reading decrypts "5432" and converts it to 5432. Before any set the field is null, and
        /// the getter returns 0 without calling DecryptText. A decrypted text that is not an
        /// integer makes Convert.ToInt32 throw.
        /// </summary>
        public int DBPort
        {
            get
            {
                if (dbPortField != null)
                    return Convert.ToInt32(EncryptBuilder.DecryptText(dbPortField));

                return 0;
            }
            set
            {
                dbPortField = EncryptBuilder.EncryptText(value.ToString());
            }
        }

        /// <summary>
        /// Unlike DBPort, this getter and the other string getters pass the field to DecryptText
        /// even when nothing was ever set, so their unset result is whatever DecryptText returns
        /// for null.
        /// </summary>
        public string DBHost
        {
            get
            {
                return EncryptBuilder.DecryptText(this.dbHostField);
            }
            set
            {
                this.dbHostField = EncryptBuilder.EncryptText(value);
            }
        }

        public string DBUserName
        {
            get
            {
                return EncryptBuilder.DecryptText(this.dbUserNameField);
            }
            set
            {
                this.dbUserNameField = EncryptBuilder.EncryptText(value);
            }
        }

        public string DBPassword
        {
            get
            {
                return EncryptBuilder.DecryptText(this.dbPassfordField);
            }
            set
            {
                this.dbPassfordField = EncryptBuilder.EncryptText(value);
            }
        }

        public string LastDBVersion
        {
            get
            {
                return EncryptBuilder.DecryptText(this.lastDBVersionField);
            }
            set
            {
                this.lastDBVersionField = EncryptBuilder.EncryptText(value);
            }
        }

        public string DBUpdateServiceUserName
        {
            get
            {
                return EncryptBuilder.DecryptText(dbUpdateServiceUserNameField);
            }
            set
            {
                dbUpdateServiceUserNameField = EncryptBuilder.EncryptText(value);
            }
        }

        public string DBUpdateServicePassword
        {
            get
            {
                return EncryptBuilder.DecryptText(dbUpdateServicePasswordField);
            }
            set
            {
                dbUpdateServicePasswordField = EncryptBuilder.EncryptText(value);
            }
        }

        public string DBName
        {
            get
            {
                return EncryptBuilder.DecryptText(dbDBNameField);
            }
            set
            {
                dbDBNameField = EncryptBuilder.EncryptText(value);
            }
        }
    }
}
