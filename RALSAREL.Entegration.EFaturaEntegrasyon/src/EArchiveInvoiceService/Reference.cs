namespace RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earchiveinvoiceservice.entegrator.com/")]
    public enum CreditActionTypes {
        
        BASLAMA,
        
        SATINALMA,
        
        DEVIR_GIRIS,
        
        HEDIYE,
        
        DEVIR_CIKIS,
        
        TRANSFER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earchiveinvoiceservice.entegrator.com/")]
    public enum NotificationType {
        
        SMS,
        
        EMAIL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earchiveinvoiceservice.entegrator.com/")]
    public enum PrefixType {
        
        PrefixCode,
        
        EArsivPrefixCode,
        
        DespatchPrefixCode,
        
        SVoucherPrefixCode,
        
        MVoucherPrefixCode,
        
        ReceiptAdvicePrefixCode,
        
        ExchangePrefixCode,
        
        ExpenseNotePrefixCode,
        
        ReceiptPrefixCode,
        
        SigortaPrefixCode,
        
        SigortaPolicePrefixCode,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://earchiveinvoiceservice.entegrator.com/", ConfigurationName="EArchiveInvoiceService.EArchiveInvoiceWS")]
    public interface EArchiveInvoiceWS {
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceResponse sendInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendSignedInvoiceReque" +
            "st", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendSignedInvoiceRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendSignedInvoiceResponse sendSignedInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendSignedInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceWithoutIdR" +
            "equest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceWithoutIdR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceWithoutIdResponse sendInvoiceWithoutId(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceWithoutIdRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceWithoutI" +
            "dAndUuidRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendInvoiceWithoutI" +
            "dAndUuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceWithoutIdAndUuidResponse sendInvoiceWithoutIdAndUuid(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendInvoiceWithoutIdAndUuidRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendAndApproveInvo" +
            "iceRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendAndApproveInvo" +
            "iceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendAndApproveInvoiceResponse sendAndApproveInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendAndApproveInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendZReportRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/sendZReportRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendZReportResponse sendZReport(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.sendZReportRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/updateInvoiceRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/updateInvoiceRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.updateInvoiceResponse updateInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.updateInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/cancelInvoiceReques" +
            "t", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/cancelInvoiceRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.cancelInvoiceResponse cancelInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.cancelInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/objectInvoiceReque" +
            "st", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/objectInvoiceRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.objectInvoiceResponse objectInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.objectInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceReques" +
            "t", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceResponse QueryInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryArchivedInvoic" +
            "eRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryArchivedInvoic" +
            "eResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryArchivedInvoiceResponse QueryArchivedInvoice(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryArchivedInvoiceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceWithLoca" +
            "lIdRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceWithLoca" +
            "lIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceWithLocalIdResponse QueryInvoiceWithLocalId(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceWithLocalIdRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceWithRefer" +
            "enceCodeRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoiceWithRefer" +
            "enceCodeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceWithReferenceCodeResponse QueryInvoiceWithReferenceCode(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoiceWithReferenceCodeRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithRec" +
            "eivedDateRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithRec" +
            "eivedDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithReceivedDateResponse QueryInvoicesWithReceivedDate(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithReceivedDateRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithRec" +
            "eivedDateWithSearchParamsRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithRec" +
            "eivedDateWithSearchParamsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithReceivedDateWithSearchParamsResponse QueryInvoicesWithReceivedDateWithSearchParams(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithReceivedDateWithSearchParamsRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithDoc" +
            "umentDateRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithDoc" +
            "umentDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithDocumentDateResponse QueryInvoicesWithDocumentDate(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithDocumentDateRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithDoc" +
            "umentDateAndSearchParamsRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithDoc" +
            "umentDateAndSearchParamsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithDocumentDateAndSearchParamsResponse QueryInvoicesWithDocumentDateAndSearchParams(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithDocumentDateAndSearchParamsRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryArchivedInvoic" +
            "esWithDocumentDateRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryArchivedInvoic" +
            "esWithDocumentDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryArchivedInvoicesWithDocumentDateResponse QueryArchivedInvoicesWithDocumentDate(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryArchivedInvoicesWithDocumentDateRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithGUI" +
            "DListRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/QueryInvoicesWithGUI" +
            "DListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithGUIDListResponse QueryInvoicesWithGUIDList(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.QueryInvoicesWithGUIDListRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetLastInvoiceIdAndD" +
            "ateRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetLastInvoiceIdAndD" +
            "ateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetLastInvoiceIdAndDateResponse GetLastInvoiceIdAndDate(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetLastInvoiceIdAndDateRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/controlInvoiceXMLRe" +
            "quest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/controlInvoiceXMLRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.controlInvoiceXMLResponse controlInvoiceXML(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.controlInvoiceXMLRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setEmailSentRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setEmailSentRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setEmailSentResponse setEmailSent(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setEmailSentRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCustomerCreditCou" +
            "ntRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCustomerCreditCou" +
            "ntResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCustomerCreditCountResponse getCustomerCreditCount(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCustomerCreditCountRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCustomerCreditSpa" +
            "ceRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCustomerCreditSpa" +
            "ceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCustomerCreditSpaceResponse getCustomerCreditSpace(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCustomerCreditSpaceRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/isEFaturaUserReques" +
            "t", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/isEFaturaUserRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.isEFaturaUserResponse isEFaturaUser(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.isEFaturaUserRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setDocumentFlagRequ" +
            "est", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setDocumentFlagRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setDocumentFlagResponse setDocumentFlag(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setDocumentFlagRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCreditActionsfor" +
            "CustomerRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getCreditActionsfor" +
            "CustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCreditActionsforCustomerResponse getCreditActionsforCustomer(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getCreditActionsforCustomerRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getPrefixListReque" +
            "st", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getPrefixListResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getPrefixListResponse getPrefixList(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getPrefixListRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getNewUUIDRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/getNewUUIDResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getNewUUIDResponse getNewUUID(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.getNewUUIDRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetXsltListReque" +
            "st", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetXsltListRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetXsltListResponse GetXsltList(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetXsltListRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetEAInvoiceStatusW" +
            "ithLogsRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetEAInvoiceStatusW" +
            "ithLogsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetEAInvoiceStatusWithLogsResponse GetEAInvoiceStatusWithLogs(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetEAInvoiceStatusWithLogsRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/ResendNotification" +
            "Request", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/ResendNotification" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.ResendNotificationResponse ResendNotification(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.ResendNotificationRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/UploadXsltRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/UploadXsltResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.UploadXsltResponse UploadXslt(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.UploadXsltRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/DeleteXsltRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/DeleteXsltResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.DeleteXsltResponse DeleteXslt(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.DeleteXsltRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/UpdateXsltRequest" +
            "", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/UpdateXsltResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.UpdateXsltResponse UpdateXslt(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.UpdateXsltRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetDraftDocumentPre" +
            "viewRequest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/GetDraftDocumentPre" +
            "viewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetDraftDocumentPreviewResponse GetDraftDocumentPreview(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.GetDraftDocumentPreviewRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/addPrefixListReque" +
            "st", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/addPrefixListResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.addPrefixListResponse addPrefixList(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.addPrefixListRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setPrefixStatusList" +
            "Request", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/setPrefixStatusList" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setPrefixStatusListResponse setPrefixStatusList(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.setPrefixStatusListRequest request);
        
        // CODEGEN: Generating message contract since element name request from namespace  is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/SetDefaultXsltRe" +
            "quest", ReplyAction="http://earchiveinvoiceservice.entegrator.com/EArchiveInvoiceWS/SetDefaultXsltRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.SetDefaultXsltResponse SetDefaultXslt(RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService.SetDefaultXsltRequest request);
    }
}
