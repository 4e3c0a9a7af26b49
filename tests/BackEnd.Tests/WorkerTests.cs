/*
 * Calls the static ApiUtils helpers against the stub's coupon, link-conversion, rebate-items and
 * alert endpoints, and checks both their results and the alerts they send. Alerts are read back
 * from Stub.Messages under a lock. Port 18767 serves as a host where nothing answers, which drives
 * the failure and fallback paths.
 */
using StubServer;
using System;
using System.Linq;
using TaobaoRebate2ItemsWorker;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The worker's helpers, as ApiUtils calls them, against the stand-in (app.config points there).</summary>
    [Collection("stub")]
    public class WorkerTests
    {
        /// <summary>
        /// Base URL of the stub's rebate API, passed where ApiUtils takes the API host.
        /// </summary>
        private const string RebateApi = Stub.Prefix + "api/TaobaoRebate/";

        /// <summary>
        /// True when the stub recorded exactly this alert text.
        /// </summary>
        private static bool Alerted(string text)
        {
            lock (Stub.Messages)
            {
                return Stub.Messages.Contains(text);
            }
        }

        [Fact]
        public void CouponLinkForAnItemIdWithAHash()
        {
            // The leading # is dropped from the item id, so #600002 becomes itemId=600002. The pid
            // comes out as mm_1_22_33 from Siteid 22 and Adzoneid 33.
            string html = ApiUtils.GetQuanUrlInfo(new QuanPostInfo { Access_token = "tok", Itemid = "#600002", Adzoneid = "33", Siteid = "22" });

            InfoRate info = ApiUtils.GetQuanUrl(html);

            Assert.Equal("https://uland.taobao.com/coupon/edetail?itemId=600002&pid=mm_1_22_33", info.url);
            Assert.Equal("15.00", info.rate);
        }

        [Fact]
        public void PddLinkConversionGivesTheLinkOrNullWithAnAlert()
        {
            InfoRate info = ApiUtils.GetPddUrl("9001_100", "1001", 3);
            InfoRate failed = ApiUtils.GetPddUrl("1_1", "1001", 3);

            Assert.Contains("goods_id=1001&pid=9001_100", info.url);
            Assert.Null(failed);
            // The expected alert lists the attempts counted down 2, 1, 0, so three tries send one
            // alert holding every error before GetPddUrl returns null.
            Assert.True(Alerted("WeChatWork: 拼多多转链异常\nGoodsZsUnit 转链失败,错误消息：第2次错误消息，错误码：pid is invalid,10005" +
                "第1次错误消息，错误码：pid is invalid,10005第0次错误消息，错误码：pid is invalid,10005"));
        }

        [Fact]
        public void AliLinkForAnOfferIdAndAlertThenThrowWhenTheServiceIsDown()
        {
            InfoRate info = ApiUtils.GetAliUrl("556677", RebateApi);
            // Nothing answers on port 18767, so the call alerts and then throws.
            var ex = Assert.Throws<Exception>(() => ApiUtils.GetAliUrl("556677", "http://127.0.0.1:18767/"));

            Assert.Equal("https://detail.1688.com/offer/556677.html", info.url);
            Assert.Equal("1688API转链失败", ex.Message);
            lock (Stub.Messages)
            {
                Assert.Contains(Stub.Messages, m => m.StartsWith("WeChatWork: 1688转链异常\n"));
            }
        }

        [Fact]
        public void ItemsListGivesTheNextPageAfterTheOrderIndex()
        {
            // Order index 2 with "1" gives the page holding 600002 and 600003.
            var page = ApiUtils.GetItemsList(2, "1", RebateApi);

            Assert.Equal(new[] { "600002", "600003" }, page.Items.Select(i => i.ItemId));
            Assert.Equal("数据线", page.Items[1].Title);
        }

        [Fact]
        public void ItemsListFallsBackWhenTheGivenHostIsDown()
        {
            // The same items come back although the given host is unreachable, so GetItemsList
            // gets them from another host.
            var page = ApiUtils.GetItemsList(2, "1", "http://127.0.0.1:18767/");

            Assert.Equal(new[] { "600002", "600003" }, page.Items.Select(i => i.ItemId));
        }

        [Fact]
        public void DingTalkAlertReachesTheRobot()
        {
            ApiUtils.DingDingErrMsg("磁盘已满");

            // The alert carries a mention and a fixed lead-in before the message.
            Assert.True(Alerted("DingTalk:  @13800000000 淘宝客程序出错:磁盘已满"));
        }
    }
}
