/*
 * Plain user record with an int Id and the strings UserMail, UserPassword, AppKey and RxSerial,
 * with no serialization attributes.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public class WebServiceMobileUser
    {
        public int Id { get; set; }
        public string UserMail { get; set; }        
        public string UserPassword { get; set; }       
        public string AppKey { get; set; }        
        public string RxSerial { get; set; }
    }
}
