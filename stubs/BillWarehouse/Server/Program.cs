// Stands in for the suppliers' (pharmacy warehouses') own bill web services, which can't be had.
// Usage: BillWarehouseServer.exe PORT DATAFILE
// DATAFILE is JSON: { "bills": { "EDAK": [ BillItem, ... ], ... },
//                     "warehouses": { "ALLIANCE": { "code": "name", ... } } }
// with the supplier names of PharmacyWareHouses. Listens on http://127.0.0.1:PORT/ and answers
//   GET /bills?company=NAME       the supplier's bills (an empty array when it has none)
//   GET /warehouses?company=NAME  the supplier's warehouse list
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace BillWarehouseServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: BillWarehouseServer PORT DATAFILE");
                return 2;
            }

            var json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            var data = json.Deserialize<Dictionary<string, object>>(File.ReadAllText(args[1], Encoding.UTF8));

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Bill warehouse stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                var section = context.Request.Url.AbsolutePath.Trim('/');
                var company = context.Request.QueryString["company"] ?? "";
                object answer = section == "warehouses" ? new Dictionary<string, object>() : new object[0];
                if (data.TryGetValue(section, out var part) && part is Dictionary<string, object> byCompany && byCompany.TryGetValue(company, out var found))
                {
                    answer = found;
                }

                var body = Encoding.UTF8.GetBytes(json.Serialize(answer));
                context.Response.StatusCode = section == "bills" || section == "warehouses" ? 200 : 404;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
