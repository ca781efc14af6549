// A caller of the library, as the main application uses it: point the data layer at the database the
// way the starter does (the "Main" connection string of the program's configuration), then run one
// transaction through TransactionHelper (request, ExecuteTransaction, response) and print its result.
// Build and run: see README, "Using the library".
using System;
using RALSAREL.Business.Transactions.Authentication;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;

public static class Example
{
    // Example.exe HOST PORT USER PASSWORD DATABASE
    public static int Main(string[] args)
    {
        RALSAREL.Data.DependencyController.Build.SetConnectionStringWithPassword(args[0], args[1], args[2], args[3], args[4]);

        var response = (ObjectSelectAllResponse)TransactionHelper.Execute<KullanicilarSelectAllTransaction>(new ObjectSelectAllRequest());
        if (!response.IsTransactionSuccess)
        {
            Console.WriteLine("failed: " + response.ErrorMessageText);
            return 1;
        }
        Console.WriteLine(response.SelectedAllItem.Length + " user(s)");
        foreach (ralsarel_tbl_kullanicilar user in response.SelectedAllItem)
        {
            Console.WriteLine(user.id + "\t" + user.kullanici_adi);
        }
        return 0;
    }
}
