using DdjbSdk;
using DdjbSdk.Client;
using DdjbSdk.Request;
using DdjbSdk.Response;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("stub")]
    public class DdjbSdkTests
    {
        private readonly PopClient client = new PopClient("demo-client", "demo-secret", StubFixture.Router, StubFixture.OAuth);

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
            var response = client.SyncInvoke(new PddDdkGoodsSearchRequest { Keyword = "苹果", SortType = (int)SortType.按价格升序, PageSize = 2 });

            Assert.False(response.IsError);
            Assert.Equal(3, response.GoodsSearchResponse.TotalCount);
            Assert.Equal(new long[] { 1003, 1002 }, response.GoodsSearchResponse.GoodsList.Select(g => g.GoodsId));
            Assert.Equal(990, response.GoodsSearchResponse.GoodsList[0].MinGroupPrice);
        }

        [Fact]
        public void SearchWithCouponLeavesOutGoodsWithoutOne()
        {
            var response = client.SyncInvoke(new PddDdkGoodsSearchRequest { Keyword = "苹果", WithCoupon = true });

            Assert.Equal(new long[] { 1001, 1003 }, response.GoodsSearchResponse.GoodsList.Select(g => g.GoodsId));
        }

        [Fact]
        public void CategoriesAreTopLevelByDefaultAndChildrenByParent()
        {
            var top = client.SyncInvoke(new PddGoodsCatsGetRequest());
            var children = client.SyncInvoke(new PddGoodsCatsGetRequest { ParentCatId = 1 });

            Assert.Equal(new[] { "食品", "服饰" }, top.GoodsCatsGetResponse.GoodsCatsList.Select(c => c.CatName));
            Assert.Equal(new long[] { 11, 12 }, children.GoodsCatsGetResponse.GoodsCatsList.Select(c => c.CatId));
        }

        [Fact]
        public void WrongSecretGivesErrorAndTellsTheLogger()
        {
            var logger = new RecordingLogger();
            var wrong = new PopClient("demo-client", "wrong-secret", StubFixture.Router) { Logger = logger };

            var response = wrong.SyncInvoke(new PddGoodsCatsGetRequest());

            Assert.True(response.IsError);
            Assert.Equal(10003, response.ErrorResponse.ErrorCode);
            Assert.Equal("sign is invalid", response.ErrorResponse.ErrorMsg);
            Assert.Null(response.GoodsCatsGetResponse);
            Assert.Single(logger.Errors);
            Assert.StartsWith("pdd.goods.cats.get ", logger.Errors[0]);
        }
    }
}
