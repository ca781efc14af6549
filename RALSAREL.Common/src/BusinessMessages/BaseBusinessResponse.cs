/*
 * Base result for business calls, holding transaction success, authentication success and an error
 * text whose setter keeps HasErrorMessage in step with it. Authentication starts as true and the
 * text as empty, and Dispose does nothing.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace RALSAREL.Common.BusinessMessages
{
    [Serializable]
    [DataContract]
    public class BaseBusinessResponse:IDisposable
    {
        private bool _authenticationSuccess = true;
        private string _errorMessageText = string.Empty;
        private bool _hasErrorMessage = false;

        [DataMember]
        public bool IsTransactionSuccess { get; set; }

        /// <summary>
        /// Can also be set directly, independently of ErrorMessageText.
        /// </summary>
        [DataMember]
        public bool HasErrorMessage
        {
            get { return _hasErrorMessage; }
            set { _hasErrorMessage = value; }
        }

        [DataMember]
        public bool AuthenticationSuccess
        {
            get { return _authenticationSuccess; }
            set { _authenticationSuccess = value; }
        }

        [DataMember]
        public string ErrorMessageText
        {
            get { return _errorMessageText; }
            set
            {
                // Only exactly string.Empty clears the flag: null or whitespace counts as a
                // message, so assigning null sets HasErrorMessage to true and stores null.
                if (value == string.Empty)
                {
                    _hasErrorMessage = false;
                    _errorMessageText = string.Empty;
                }
                else
                {
                    _hasErrorMessage = true;
                    _errorMessageText = value;
                }
            }
        }

        [XmlIgnore]
        public object PassArgument { get; set; }

        public void Dispose()
        {
        }


    }
}
