/*
 * Holds service credentials, the last runtime and database versions and the application path as
 * get/set properties over private fields. Unlike DBOptions, nothing is encrypted here. The
 * [Serializable] attribute lets field-based serializers write every value, ServicePassword
 * included, exactly as it was set.
 */
using System;

namespace RALSAREL.Common.Objects.SystemTypes
{
    [Serializable]
    public class OptionsObject
    {
        private string serviceUserNameField;

        private string servicePasswordField;

        private string lastRuntimeVersionField;

        private string lastDatabaseVersionField;

        /// <summary>
        /// Backing field of ApplicationPath, which like the other fields stays null until set.
        /// </summary>
        private string applicationPathFiled;
        public string ServiceUserName
        {
            get
            {
                return serviceUserNameField;
            }
            set
            {
                serviceUserNameField = value;
            }
        }

        public string ServicePassword
        {
            get
            {
                return servicePasswordField;
            }
            set
            {
                servicePasswordField = value;
            }
        }

        public string LastRuntimeVersion
        {
            get
            {
                return lastRuntimeVersionField;
            }
            set
            {
                lastRuntimeVersionField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so this class does no parsing or comparing of versions.
        /// </summary>
        public string LastDatabaseVersion
        {
            get
            {
                return lastDatabaseVersionField;
            }
            set
            {
                lastDatabaseVersionField = value;
            }
        }
        public string ApplicationPath
        {
            get
            {
                return applicationPathFiled;
            }
            set
            {
                applicationPathFiled = value;
            }
        }
    }

}
