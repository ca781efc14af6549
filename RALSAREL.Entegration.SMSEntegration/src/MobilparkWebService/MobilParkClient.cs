// Client and data contracts of the MobilPark SOAP service that SendSMS and InformationSMS use.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    /// <summary>
    /// Each method passes its arguments straight to Channel, the proxy ClientBase builds for the
    /// endpoint. Nothing is checked or changed here, and a service fault comes back to the caller
    /// as an exception from the call.
    /// </summary>
    public class MobilParkClient : ClientBase<MobilPark>, MobilPark
    {
        /// <summary>
        /// Takes the binding and address from the application configuration entry for the MobilPark
        /// contract.
        /// </summary>
        public MobilParkClient()
        {
        }

        /// <summary>
        /// Supplies the binding and address in code, so no configuration entry is needed.
        /// </summary>
        public MobilParkClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Returns a Guid of the same type that every other method here takes as its first
        /// argument, sessionId.
        /// </summary>
        public Guid OpenSession(string username, string password) => Channel.OpenSession(username, password);
        public AccountInfoCollection GetAccountInfo(Guid sessionId) => Channel.GetAccountInfo(sessionId);
        public ServerInfoCollection GetServerInfo(Guid sessionId) => Channel.GetServerInfo(sessionId);
        /// <summary>
        /// Sends a batch of messages in one call and gets back an array of results.
        /// GetProcessMessageStatuses identifies messages through a string-to-int dictionary, not
        /// through those result objects.
        /// </summary>
        public ProcessMessageResult[] ProcessSendMessage(Guid sessionId, ProcessMessage[] messages) => Channel.ProcessSendMessage(sessionId, messages);
        public MessageDetailedStatus[] GetProcessMessageStatuses(Guid sessionId, Dictionary<string, int> messageIds) => Channel.GetProcessMessageStatuses(sessionId, messageIds);
        /// <summary>
        /// The three large-message calls each return a ProcessMessageResult. AddRecipient and Send
        /// identify the message by a messageId string, and recipients arrive as a
        /// CustomizedRecipientCollection.
        /// </summary>
        public ProcessMessageResult ProcessLargeMessage_Create(Guid sessionId, ProcessLargeMessage largeMessage) => Channel.ProcessLargeMessage_Create(sessionId, largeMessage);
        public ProcessMessageResult ProcessLargeMessage_AddRecipient(Guid sessionId, string messageId, CustomizedRecipientCollection rcpCollection) => Channel.ProcessLargeMessage_AddRecipient(sessionId, messageId, rcpCollection);
        public ProcessMessageResult ProcessLargeMessage_Send(Guid sessionId, string messageId) => Channel.ProcessLargeMessage_Send(sessionId, messageId);
        /// <summary>
        /// Incoming messages can be read in three ways: by count, between two dates, or from one
        /// date. The matching MarkMessagesAsRead methods take the same selectors and return an int.
        /// </summary>
        public IncomingMessage[] GetMessages(Guid sessionId, int count) => Channel.GetMessages(sessionId, count);
        public IncomingMessage[] GetMessagesBetweenDates(Guid sessionId, DateTime from, DateTime to) => Channel.GetMessagesBetweenDates(sessionId, from, to);
        public IncomingMessage[] GetMessagesFromDate(Guid sessionId, DateTime from) => Channel.GetMessagesFromDate(sessionId, from);
        public int MarkMessagesAsRead(Guid sessionId, int count) => Channel.MarkMessagesAsRead(sessionId, count);
        public int MarkMessagesAsReadBetweenDates(Guid sessionId, DateTime from, DateTime to) => Channel.MarkMessagesAsReadBetweenDates(sessionId, from, to);
        public int MarkMessagesAsReadFromDate(Guid sessionId, DateTime from) => Channel.MarkMessagesAsReadFromDate(sessionId, from);
        /// <summary>
        /// These are the opt-out counterparts of the six methods above, with the same argument
        /// shapes and return types.
        /// </summary>
        public IncomingMessage[] GetOptOutMessages(Guid sessionId, int count) => Channel.GetOptOutMessages(sessionId, count);
        public IncomingMessage[] GetOptOutMessagesBetweenDates(Guid sessionId, DateTime from, DateTime to) => Channel.GetOptOutMessagesBetweenDates(sessionId, from, to);
        public IncomingMessage[] GetOptOutMessagesFromDate(Guid sessionId, DateTime from) => Channel.GetOptOutMessagesFromDate(sessionId, from);
        public int MarkOptOutMessagesAsRead(Guid sessionId, int count) => Channel.MarkOptOutMessagesAsRead(sessionId, count);
        public int MarkOptOutMessagesAsReadBetweenDates(Guid sessionId, DateTime from, DateTime to) => Channel.MarkOptOutMessagesAsReadBetweenDates(sessionId, from, to);
        public int MarkOptOutMessagesAsReadFromDate(Guid sessionId, DateTime from) => Channel.MarkOptOutMessagesAsReadFromDate(sessionId, from);
    }

    /// <summary>
    /// Account fields by name ("originators", "profile", "credit", ...).
    /// </summary>
    [CollectionDataContract(Name = "AccountInfoCollection", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API", ItemName = "AccountInfo", KeyName = "Key", ValueName = "Value")]
    public class AccountInfoCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// As with AccountInfoCollection, each entry travels as a ServerInfo element with Key and Value
    /// children.
    /// </summary>
    [CollectionDataContract(Name = "ServerInfoCollection", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API", ItemName = "ServerInfo", KeyName = "Key", ValueName = "Value")]
    public class ServerInfoCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// Each item is serialized as a CustomizedRecipient element in list order; an empty list gives
    /// an empty collection element.
    /// </summary>
    [CollectionDataContract(Name = "CustomizedRecipientCollection", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API", ItemName = "CustomizedRecipient")]
    public class CustomizedRecipientCollection : List<CustomizedRecipient>
    {
    }

    /// <summary>
    /// IncomingMessage, MessageDetailedStatus and ProcessLargeMessage declare no members. Any
    /// fields the service sends inside them are dropped on reading, and they are written as empty
    /// elements.
    /// </summary>
    [DataContract(Name = "IncomingMessage", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class IncomingMessage
    {
    }

    [DataContract(Name = "MessageDetailedStatus", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class MessageDetailedStatus
    {
    }

    [DataContract(Name = "ProcessLargeMessage", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class ProcessLargeMessage
    {
    }
}
