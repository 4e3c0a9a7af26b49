/*
 * Console entry that assigns the TBName and Cookie settings to DT before the ApiLogin dialog
 * opens. Only when the dialog closes with OK does it print the account name and
 * ApiUtils.Access_token; any other result exits without output.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace TaobaoRebate2ItemsWorker
{
    static class Program
    {
        /// <summary>
        /// 从配置读取店铺名和Cookie，打开授权登录窗口，授权成功后输出账号和access_token
        /// </summary>
        [STAThread]
        static void Main()
        {
            DT.TBName = ConfigurationManager.AppSettings["TBName"];
            DT.Cookie = ConfigurationManager.AppSettings["Cookie"];
            using (ApiLogin login = new ApiLogin())
            {
                if (login.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine(login.account_name);
                    Console.WriteLine(ApiUtils.Access_token);
                }
            }
        }
    }
}
