/*
 * Command-line demo with two modes, chosen by the arguments. "get URL" fetches a page with default
 * HttpItems and prints its status and body. A single keyword runs a goods search through PopClient
 * and prints each name and price, returning 1 on an API error and 2 on bad usage.
 */
using DdjbSdk.Client;
using DdjbSdk.Request;
using HttpCodeLib;
using System;

namespace Example
{
    /// <summary>
    /// Searches goods through PopClient, against the stand-in (stubs/StubServer) on 127.0.0.1,
    /// or fetches a page through HttpHelpers.GetHtml.
    /// Usage: Example.exe KEYWORD | Example.exe get URL
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "get")
            {
                HttpResults page = new HttpHelpers().GetHtml(new HttpItems { URL = args[1] });
                Console.WriteLine("{0} {1}", (int)page.StatusCode, page.StatusDescription);
                Console.WriteLine(page.Html);
                return 0;
            }
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example.exe KEYWORD | Example.exe get URL");
                return 2;
            }
            // The router at this address looks up demo-client in its data and checks the sign
            // against that entry's secret, so a mismatch returns error 10001 or 10003 instead of
            // goods.
            var client = new PopClient("demo-client", "demo-secret", "http://127.0.0.1:18765/api/router");
            var response = client.SyncInvoke(new PddDdkGoodsSearchRequest { Keyword = args[0] });
            if (response.IsError)
            {
                Console.Error.WriteLine("error {0}: {1}", response.ErrorResponse.ErrorCode, response.ErrorResponse.ErrorMsg);
                return 1;
            }
            foreach (var goods in response.GoodsSearchResponse.GoodsList)
            {
                // Prices are integers divided by 100, so 1990 prints as 19.90.
                Console.WriteLine("{0}\t{1:0.00}", goods.GoodsName, goods.MinGroupPrice / 100.0);
            }
            Console.WriteLine("total: {0}", response.GoodsSearchResponse.TotalCount);
            return 0;
        }
    }
}
