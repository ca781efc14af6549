using Microsoft.AspNet.SignalR.Client;
using RALSAREL.Utilities.MobileService.HubFunctions;
using System;
using System.Configuration;

namespace RALSAREL.Utilities.MobileService.Helpers
{
    /// <summary>
    /// The connection to the relay hub between the mobile application and this pharmacy. The hub
    /// calls the functions registered here by name; each answers through HubProxy.Invoke("SetRequestData", ...).
    /// </summary>
    public static class HubHelper
    {
        public static HubConnection Connection { get; private set; }

        public static IHubProxy HubProxy { get; private set; }

        /// <summary>
        /// Connects to the hub named by the appSettings MobileHubUrl and MobileHubName and registers every
        /// public hub function under its own name.
        /// </summary>
        public static void Connect()
        {
            Connection = new HubConnection(ConfigurationManager.AppSettings["MobileHubUrl"]);
            HubProxy = Connection.CreateHubProxy(ConfigurationManager.AppSettings["MobileHubName"]);

            HubProxy.On<string, DateTime, DateTime>("GetDailyCashier", CashierFunctions.GetDailyCashier);
            HubProxy.On<string, int, DateTime, DateTime>("GetProductAction", ProductFunctions.GetProductAction);
            HubProxy.On<string, int>("GetProductDetail", ProductFunctions.GetProductDetail);
            HubProxy.On<string, string>("GetProductDetailByBarcode", ProductFunctions.GetProductDetailByBarcode);
            HubProxy.On<string, string>("GetProductList", ProductFunctions.GetProductList);
            HubProxy.On<string, string, string, bool, bool>("GetMiadProductList", ProductFunctions.GetMiadProductList);
            HubProxy.On<string, DateTime, DateTime>("GetSaleInformation", SaleFunctions.GetSaleInformation);
            HubProxy.On<string, DateTime, DateTime, int>("GetShoppingCard", ShoppingCardFunctions.GetShoppingCard);
            HubProxy.On<string, int, int>("GetInsertProductToShoppingCard", ShoppingCardFunctions.GetInsertProductToShoppingCard);
            HubProxy.On<string, int>("GetDeleteProductFromShoppingCard", ShoppingCardFunctions.GetDeleteProductFromShoppingCard);
            HubProxy.On<string, DateTime, DateTime>("GetUserActions", UserFunctions.GetUserActions);

            Connection.Start().Wait();
            LogHelper.SaveLogs("MobileService hub bağlantısı kuruldu: " + Connection.Url);
        }
    }
}
