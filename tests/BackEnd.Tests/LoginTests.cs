/*
 * Checks ApiLogin.GetMemberID after setting DT.Cookie: a cookie with unb=2200001 gives "2200001",
 * and an empty cookie gives an empty string rather than an error.
 */
using TaobaoRebate2ItemsWorker;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The login dialog is a Form: run under Xvfb.</summary>
    [Collection("stub")]
    public class LoginTests
    {
        [Fact]
        public void MemberIdComesFromTheLogInfoServiceForTheCookie()
        {
            using (var login = new ApiLogin())
            {
                DT.Cookie = "unb=2200001; _nk_=demo-nick";
                Assert.Equal("2200001", login.GetMemberID());

                DT.Cookie = "";
                Assert.Equal("", login.GetMemberID());
            }
        }
    }
}
