/*
 * Runs an OAuth authorization in an embedded browser and captures the access token. On load it
 * builds a state value from DT.TBName, a salted MD5 of that name and the member id from
 * GetMemberID, encodes it and navigates to the authorize page. The DocumentCompleted handler and a
 * 5-second timer both watch the page text. Once the text contains the nickname field, it is parsed
 * as JSON, the token goes to ApiUtils.Access_token and the nickname to account_name, and the form
 * closes with DialogResult.OK.
 */
using DdjbSdk;
using HttpCodeLib;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Yee.DDJB.Core;

namespace TaobaoRebate2ItemsWorker
{
    public class ApiLogin : Form
    {
        public ApiLogin()
        {
            InitializeComponent();
            this.Load += ApiLogin_Load;
        }

        /// <summary>
        /// Shared helpers. GetMemberID rebuilds items on each call and overwrites hr with its
        /// result.
        /// </summary>
        XJHTTP xj = new XJHTTP();
        HttpHelpers helper = new HttpHelpers();
        HttpItems items;
        HttpResults hr = new HttpResults();
        string StrCookie = "";
        int tempi = 500;
        /// <summary>
        /// Set only together with DialogResult.OK, so a caller that sees OK can read the nickname
        /// here.
        /// </summary>
        public string account_name = null;

        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser1;
        private Timer timer1;

        private void ApiLogin_Load(object sender, EventArgs e)
        {
            this.webBrowser1.ScriptErrorsSuppressed = true;
            // Fields are joined as name|hash|member id. GetMemberID runs synchronously, so the
            // form waits on that HTTP call before navigating.
            var strval = DT.TBName + "|" + xj.EncryptMD5String(DT.TBName + "YOUR_STATE_SALT") + "|" + GetMemberID();
            // The state passes through xj.GetString2Base64 and is then URL-encoded as UTF-8 so it
            // fits in the query string.
            string url = "https://oauth.taobao.com/authorize?response_type=code&client_id=YOUR_APP_KEY&redirect_uri=http://api.oauth-relay.example/oauth.php&state=" + HttpUtility.UrlEncode(xj.GetString2Base64(strval, null), Encoding.UTF8) + "&view=web";
            this.webBrowser1.Navigate(url);
            // Started here even though the designer already enables it, so polling runs whatever
            // state the timer was left in.
            timer1.Start();
        }

        public string GetMemberID()
        {
            string result = string.Empty;
            // An AppSettings entry named LogInfoUrl replaces the built-in address.
            string url = System.Configuration.ConfigurationManager.AppSettings["LogInfoUrl"] ?? "https://www.alimama.com/getLogInfo.htm?callback=__jp0 ";
            items = new HttpItems();
            items.URL = url;
            items.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:17.0) Gecko/20100101 Firefox/17.0";
            items.Cookie = DT.Cookie;
            items.Allowautoredirect = true;
            items.ContentType = "application/x-www-form-urlencoded";
            hr = helper.GetHtml(items);
            result = hr.Html;
            // Takes the text between "memberID": and ,"nickName", e.g.
            // {"memberID":123,"nickName":"x"} gives 123.
            result = xj.GetStringMid(result, "\"memberID\":", ",\"nickName\"");
            return result;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Starting from 500, successive ticks give 0, -500, 2000, 1500 and so on.
            if (tempi < 0)
                tempi = 2000;
            else
                tempi = tempi - 500;
            if (this.webBrowser1.IsBusy == false & this.webBrowser1.DocumentText != null)
            {
                if (this.webBrowser1.DocumentText.Contains("taobao_user_nick"))
                {
                    // Stopped before parsing so that later ticks cannot repeat the work after the
                    // form closes.
                    timer1.Stop();
                    // JObject.Parse throws if the page that holds the marker is not valid JSON.
                    JObject o2 = JObject.Parse(this.webBrowser1.DocumentText);
                    ApiUtils.Access_token = o2["access_token"].ToString();
                    this.account_name = o2["taobao_user_nick"].ToString();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs the same check as timer1_Tick. Whichever sees the finished page first stops the
        /// timer and closes the form.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.webBrowser1.IsBusy == false & this.webBrowser1.DocumentText != null)
            {
                if (this.webBrowser1.DocumentText.Contains("taobao_user_nick"))
                {
                    timer1.Stop();
                    JObject o2 = JObject.Parse(this.webBrowser1.DocumentText);
                    ApiUtils.Access_token = o2["access_token"].ToString();
                    this.account_name = o2["taobao_user_nick"].ToString();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(972, 586);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ApiLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 586);
            this.Controls.Add(this.webBrowser1);
            this.Name = "ApiLogin";
            this.Text = "ApiLogin";
            this.ResumeLayout(false);
        }
    }
}
