namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "MobilparkWebService.MobilPark")]
    public interface MobilPark
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/OpenSession", ReplyAction = "http://tempuri.org/MobilPark/OpenSessionResponse")]

        System.Guid OpenSession(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetAccountInfo", ReplyAction = "http://tempuri.org/MobilPark/GetAccountInfoResponse")]

        AccountInfoCollection GetAccountInfo(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetServerInfo", ReplyAction = "http://tempuri.org/MobilPark/GetServerInfoResponse")]

        ServerInfoCollection GetServerInfo(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/ProcessSendMessage", ReplyAction = "http://tempuri.org/MobilPark/ProcessSendMessageResponse")]

        ProcessMessageResult[] ProcessSendMessage(System.Guid sessionId, ProcessMessage[] messages);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetProcessMessageStatuses", ReplyAction = "http://tempuri.org/MobilPark/GetProcessMessageStatusesResponse")]

        MessageDetailedStatus[] GetProcessMessageStatuses(System.Guid sessionId, System.Collections.Generic.Dictionary<string, int> messageIds);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/ProcessLargeMessage_Create", ReplyAction = "http://tempuri.org/MobilPark/ProcessLargeMessage_CreateResponse")]

        ProcessMessageResult ProcessLargeMessage_Create(System.Guid sessionId, ProcessLargeMessage largeMessage);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/ProcessLargeMessage_AddRecipient", ReplyAction = "http://tempuri.org/MobilPark/ProcessLargeMessage_AddRecipientResponse")]

        ProcessMessageResult ProcessLargeMessage_AddRecipient(System.Guid sessionId, string messageId, CustomizedRecipientCollection rcpCollection);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/ProcessLargeMessage_Send", ReplyAction = "http://tempuri.org/MobilPark/ProcessLargeMessage_SendResponse")]

        ProcessMessageResult ProcessLargeMessage_Send(System.Guid sessionId, string messageId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetMessages", ReplyAction = "http://tempuri.org/MobilPark/GetMessagesResponse")]

        IncomingMessage[] GetMessages(System.Guid sessionId, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetMessagesBetweenDates", ReplyAction = "http://tempuri.org/MobilPark/GetMessagesBetweenDatesResponse")]

        IncomingMessage[] GetMessagesBetweenDates(System.Guid sessionId, System.DateTime from, System.DateTime to);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetMessagesFromDate", ReplyAction = "http://tempuri.org/MobilPark/GetMessagesFromDateResponse")]

        IncomingMessage[] GetMessagesFromDate(System.Guid sessionId, System.DateTime from);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkMessagesAsRead", ReplyAction = "http://tempuri.org/MobilPark/MarkMessagesAsReadResponse")]

        int MarkMessagesAsRead(System.Guid sessionId, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkMessagesAsReadBetweenDates", ReplyAction = "http://tempuri.org/MobilPark/MarkMessagesAsReadBetweenDatesResponse")]

        int MarkMessagesAsReadBetweenDates(System.Guid sessionId, System.DateTime from, System.DateTime to);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkMessagesAsReadFromDate", ReplyAction = "http://tempuri.org/MobilPark/MarkMessagesAsReadFromDateResponse")]

        int MarkMessagesAsReadFromDate(System.Guid sessionId, System.DateTime from);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetOptOutMessages", ReplyAction = "http://tempuri.org/MobilPark/GetOptOutMessagesResponse")]

        IncomingMessage[] GetOptOutMessages(System.Guid sessionId, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetOptOutMessagesBetweenDates", ReplyAction = "http://tempuri.org/MobilPark/GetOptOutMessagesBetweenDatesResponse")]

        IncomingMessage[] GetOptOutMessagesBetweenDates(System.Guid sessionId, System.DateTime from, System.DateTime to);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/GetOptOutMessagesFromDate", ReplyAction = "http://tempuri.org/MobilPark/GetOptOutMessagesFromDateResponse")]

        IncomingMessage[] GetOptOutMessagesFromDate(System.Guid sessionId, System.DateTime from);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsRead", ReplyAction = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsReadResponse")]

        int MarkOptOutMessagesAsRead(System.Guid sessionId, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsReadBetweenDates", ReplyAction = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsReadBetweenDatesResponse")]

        int MarkOptOutMessagesAsReadBetweenDates(System.Guid sessionId, System.DateTime from, System.DateTime to);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsReadFromDate", ReplyAction = "http://tempuri.org/MobilPark/MarkOptOutMessagesAsReadFromDateResponse")]

        int MarkOptOutMessagesAsReadFromDate(System.Guid sessionId, System.DateTime from);
    }
}
