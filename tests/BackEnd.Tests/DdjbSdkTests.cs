/*
 * Exercises PopClient end to end against the local router and OAuth endpoints that StubFixture
 * starts, one request type per test: goods search, categories, goods detail and basic info,
 * promotion and red-packet links, link conversion, promotion-position queries and token exchange.
 * Each test builds a request object, passes it to SyncInvoke, and checks either the typed payload
 * or the IsError flag. Token tests first call GetAccessToken or RefreshAccessToken, then pass the
 * returned access token into the next request.
 */
using DdjbSdk;
using DdjbSdk.Client;
using DdjbSdk.Request;
using DdjbSdk.Response;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Joins the collection whose fixture starts the stub once, and xUnit does not run tests of one
    /// collection in parallel with each other.
    /// </summary>
    [Collection("stub")]
    public class DdjbSdkTests
    {
        /// <summary>
        /// The id and secret must be the pair the stub accepts for signing, since a different
        /// secret gets a sign error in the wrong-secret test. xUnit builds a new class instance per
        /// test, so each test gets a fresh client.
        /// </summary>
        private readonly PopClient client = new PopClient("demo-client", "demo-secret", StubFixture.Router, StubFixture.OAuth);

        /// <summary>
        /// Keeps one "apiName errorMessage" line per reported API error, so a test can count and
        /// inspect what the client reported.
        /// </summary>
        private class RecordingLogger : IPopLogger
        {
            public readonly List<string> Errors = new List<string>();

            public string TraceApiError(string apiName, string url, IDictionary<string, string> parameters, string errorMessage)
            {
                Errors.Add(apiName + " " + errorMessage);
                return null;
            }
        }

        [Fact]
        public void SearchGoodsByKeywordGivesMatchingGoodsAndTotal()
        {
            // Three goods match the keyword and PageSize 2 keeps the first two after sorting, so
            // TotalCount stays 3 while the list holds 1003 then 1002, and the first of them has
            // MinGroupPrice 990.
            var response = client.SyncInvoke(new PddDdkGoodsSearchRequest { Keyword = "苹果", SortType = (int)SortType.按价格升序, PageSize = 2 });

            Assert.False(response.IsError);
            Assert.Equal(3, response.GoodsSearchResponse.TotalCount);
            Assert.Equal(new long[] { 1003, 1002 }, response.GoodsSearchResponse.GoodsList.Select(g => g.GoodsId));
            Assert.Equal(990, response.GoodsSearchResponse.GoodsList[0].MinGroupPrice);
        }

        [Fact]
        public void SearchWithCouponLeavesOutGoodsWithoutOne()
        {
            // With WithCoupon set, goods 1002 drops out of the same keyword match, leaving 1001
            // and 1003.
            var response = client.SyncInvoke(new PddDdkGoodsSearchRequest { Keyword = "苹果", WithCoupon = true });

            Assert.Equal(new long[] { 1001, 1003 }, response.GoodsSearchResponse.GoodsList.Select(g => g.GoodsId));
        }

        [Fact]
        public void CategoriesAreTopLevelByDefaultAndChildrenByParent()
        {
            // Without ParentCatId the top-level categories come back, while ParentCatId 1 gives
            // that category's children, ids 11 and 12.
            var top = client.SyncInvoke(new PddGoodsCatsGetRequest());
            var children = client.SyncInvoke(new PddGoodsCatsGetRequest { ParentCatId = 1 });

            Assert.Equal(new[] { "食品", "服饰" }, top.GoodsCatsGetResponse.GoodsCatsList.Select(c => c.CatName));
            Assert.Equal(new long[] { 11, 12 }, children.GoodsCatsGetResponse.GoodsCatsList.Select(c => c.CatId));
        }

        [Fact]
        public void GoodsDetailGivesTheGoods()
        {
            // On this request GoodsIdList takes a single id, unlike the basic-info request where
            // it is a list, and Single() fails unless exactly one detail comes back.
            var response = client.SyncInvoke(new PddDdkGoodsDetailRequest { GoodsIdList = 1004 });

            Assert.Equal("纯棉T恤", response.GoodsDetailResponse.GoodsDetails.Single().GoodsName);
        }

        [Fact]
        public void GoodsBasicInfoGivesEachGoods()
        {
            // The expected ids are the requested ones in the requested order.
            var response = client.SyncInvoke(new PddDdkGoodsBasicInfoGetRequest { GoodsIdList = new List<long> { 1001, 1003 } });

            Assert.Equal(new long[] { 1001, 1003 }, response.GoodsBasicDetailResponse.List.Select(g => g.GoodsId));
        }

        [Fact]
        public void PromotionLinkCarriesGoodsPidAndParametersAndWeAppInfoOnlyWhenAsked()
        {
            // The first call asks for two goods with custom parameters and no mini-program info,
            // while the second asks for one goods with GenerateWeApp set.
            var plain = client.SyncInvoke(new PddDdkGoodsPromotionUrlGenerateRequest { PId = "9001_100", GoodsId = "1001,1002", CustomParameters = "{\"uid\":\"7\"}" });
            var weApp = client.SyncInvoke(new PddDdkGoodsPromotionUrlGenerateRequest { PId = "9001_100", GoodsId = "1001", GenerateWeApp = true });

            var links = plain.GoodsPromotionUrlGenerateResponse.GoodsPromotionUrlList;
            Assert.Equal(2, links.Count);
            // Each link's query carries its own goods id, the pid and the URL-encoded custom
            // parameters, so {"uid":"7"} becomes %7B%22uid%22%3A%227%22%7D.
            Assert.Contains("goods_id=1002&pid=9001_100&customParameters=%7B%22uid%22%3A%227%22%7D", links[1].Url);
            // WeAppInfo stays null when GenerateWeApp is not set.
            Assert.Null(links[0].WeAppInfo);
            Assert.Equal("红富士苹果 5斤", weApp.GoodsPromotionUrlGenerateResponse.GoodsPromotionUrlList[0].WeAppInfo.Title);
        }

        [Fact]
        public void LinkConversionGivesALinkForTheClientsPidAndAnErrorForAnUnknownPid()
        {
            // 9001_101 is one of owner 9001's positions (see the pid query test) and 1_1 is not,
            // so only the second call fails, and its payload is null.
            var converted = client.SyncInvoke(new PddDdkGoodsZsUnitUrlGenRequest { Pid = "9001_101", SourceUrl = "https://mobile.yangkeduo.com/goods.html?goods_id=1003" });
            var unknownPid = client.SyncInvoke(new PddDdkGoodsZsUnitUrlGenRequest { Pid = "1_1", SourceUrl = "https://mobile.yangkeduo.com/goods.html?goods_id=1003" });

            Assert.Contains("goods_id=1003&pid=9001_101", converted.GoodsZsUnitGenerateResponse.Url);
            Assert.True(unknownPid.IsError);
            Assert.Null(unknownPid.GoodsZsUnitGenerateResponse);
        }

        [Fact]
        public void RedPacketLinkIsMadeForThePid()
        {
            // The red-packet URL echoes the pid and channel type as query parameters.
            var response = client.SyncInvoke(new PddDdkRpPromUrlGenerateRequest { Pid = "9001_102", ChannelType = 1 });

            Assert.Contains("pid=9001_102&channel_type=1", response.RpPromotionUrlGenerateResponse.UrlList.Single().Url);
        }

        [Fact]
        public void CodeGivesATokenThatListsThePromotionPositions()
        {
            // Exchanging the redirect code gives owner 9001. Its token then authorises the
            // position query, which reports three positions and returns two of them with PageSize
            // 2.
            AccessTokenResponse token = client.GetAccessToken("code-from-redirect");

            var response = client.SyncInvoke(new PddDdkGoodsPidQueryRequest { AccessToken = token.AccessToken, PageSize = 2 });

            Assert.Equal("9001", token.OwnerId);
            Assert.Equal(3, response.PIdQueryResponse.TotalCount);
            Assert.Equal(new[] { "9001_100", "9001_101" }, response.PIdQueryResponse.PIdList.Select(p => p.PId));
        }

        [Fact]
        public void RefreshTokenGivesANewTokenThatTheRouterAccepts()
        {
            AccessTokenResponse first = client.GetAccessToken("another-code");

            // Refreshing gives a different access token that the router still accepts. A refresh
            // token that was never issued gives an error response rather than an exception.
            AccessTokenResponse refreshed = client.RefreshAccessToken(first.RefreshToken);
            var response = client.SyncInvoke(new PddDdkGoodsPidQueryRequest { AccessToken = refreshed.AccessToken });

            Assert.NotEqual(first.AccessToken, refreshed.AccessToken);
            Assert.False(response.IsError);
            Assert.True(client.RefreshAccessToken("never-given").IsError);
        }

        [Fact]
        public void PromotionPositionsNeedAGivenToken()
        {
            // A missing access token and an unknown one are both rejected, and so is an empty
            // authorization code.
            Assert.True(client.SyncInvoke(new PddDdkGoodsPidQueryRequest()).IsError);
            Assert.True(client.SyncInvoke(new PddDdkGoodsPidQueryRequest { AccessToken = "made-up" }).IsError);
            Assert.True(client.GetAccessToken("").IsError);
        }

        [Fact]
        public void WrongSecretGivesErrorAndTellsTheLogger()
        {
            var logger = new RecordingLogger();
            // Same client id with another secret. No OAuth URL is passed, since only the router is
            // called.
            var wrong = new PopClient("demo-client", "wrong-secret", StubFixture.Router) { Logger = logger };

            var response = wrong.SyncInvoke(new PddGoodsCatsGetRequest());

            Assert.True(response.IsError);
            // The sign failure arrives as error code 10003 with the message "sign is invalid".
            Assert.Equal(10003, response.ErrorResponse.ErrorCode);
            Assert.Equal("sign is invalid", response.ErrorResponse.ErrorMsg);
            Assert.Null(response.GoodsCatsGetResponse);
            // Exactly one error is logged, and it starts with the API name and a space, the format
            // RecordingLogger writes.
            Assert.Single(logger.Errors);
            Assert.StartsWith("pdd.goods.cats.get ", logger.Errors[0]);
        }
    }
}
