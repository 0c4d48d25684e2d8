using System;
using System.IO;
using System.Net;
using System.Configuration;
using v2rayN.Controller;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class ControllerTests
    {
        private readonly StandIns m_Stand;

        public ControllerTests(StandIns stand)
        {
            m_Stand = stand;
            UserInfo.GetInstance().Reset();
        }

        private static void Ok(Tuple<ResultType, string> result)
        {
            Assert.True(result.Item1 == ResultType.Succeed, result.Item2);
        }

        [Fact]
        public void AutomaticSignInMakesTheDeviceAGuest()
        {
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            string uuid = UserInfo.GetInstance().uuid;
            Assert.NotEqual("", uuid);
            Assert.Equal(UserInfo.Logintype.Auto, UserInfo.GetInstance().logintype);

            // The same device signs in as the same guest again.
            UserInfo.GetInstance().Reset();
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            Assert.Equal(uuid, UserInfo.GetInstance().uuid);

            // A refresh that returns after another sign-in does not bring the guest back.
            Ok(StandIns.Call(e =>
            {
                UserInfoController.GetInstance().Update(e);
                UserInfo.GetInstance().token = "signed-in-meanwhile";
            }));
            Assert.Equal("signed-in-meanwhile", UserInfo.GetInstance().token);
        }

        [Fact]
        public void ServerListFillsServersAndAreasAndDropsASelectionAboveTheUsersClass()
        {
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            UserInfo.GetInstance().selectindex = 3;
            Ok(StandIns.Call(e => ListController.GetInstance().GetServerList(e)));

            Assert.Equal(4, ServerInfo.GetInstance().Count());
            Assert.Equal(2, ServerInfo.GetInstance().GetAreas().Count);
            Assert.Equal(2, ServerInfo.GetInstance().GetAreas()["2"].count);
            // Node 3 is a VIP node: a guest falls back to the first node of its class.
            Assert.Equal(0, UserInfo.GetInstance().selectindex);
            Assert.Equal("hk", UserInfo.GetInstance().selectarea);

            UserInfo.GetInstance().selectindex = 2;
            Ok(StandIns.Call(e => ListController.GetInstance().GetServerList(e)));
            Assert.Equal(2, UserInfo.GetInstance().selectindex);
            Assert.Equal("jp", UserInfo.GetInstance().selectarea);
        }

        [Fact]
        public void ConfigFillsConInfoAndMarksANewVersionUnread()
        {
            VersionInfo.GetInstance().Update("1.0.0");
            VersionInfo.GetInstance().read = true;
            Ok(StandIns.Call(e => ConfigController.GetInstance().GetConfingInfo(e)));

            Assert.Equal("http://localhost/share", ConInfo.GetInstance().shareurl);
            Assert.Equal("http://localhost/", ConInfo.GetInstance().win_websiteurl);
            Assert.Equal("2.0.0", VersionInfo.GetInstance().version);
            Assert.False(VersionInfo.GetInstance().read);
        }

        [Fact]
        public void ShopListHasEveryPlan()
        {
            Ok(StandIns.Call(e => ShopController.GetInstance().GetShopList(e)));
            Assert.Equal(600, ShopInfo.GetInstance().GetItem(4, 12).price);
            Assert.Equal(12, ShopInfo.GetInstance().Count());
            Assert.Null(ShopInfo.GetInstance().GetItem(3, 1));
        }

        [Fact]
        public void NoticesComeFromTheService()
        {
            Ok(StandIns.Call(e => NoticeController.GetInstance().GetNoticeInfo(e)));
            Assert.Equal(2, NoticeInfo.GetInstance().Count());
            Assert.Equal("维护通知", NoticeInfo.GetInstance().items[1].title);
        }

        [Fact]
        public void RegisterWithTheSentCodeThenLogin()
        {
            m_Stand.SignUp("reg@test.local", "secret1");
            Assert.Equal(UserInfo.Logintype.LoginByEmail, UserInfo.GetInstance().logintype);
            string uuid = UserInfo.GetInstance().uuid;

            UserInfo.GetInstance().Reset();
            Ok(StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("reg@test.local", "secret1", e)));
            Assert.Equal(uuid, UserInfo.GetInstance().uuid);
            Assert.Equal("reg@test.local", UserInfo.GetInstance().account);

            // A wrong code does not register.
            Ok(StandIns.Call(e => UserInfoController.GetInstance().RegisterEmailVerifyCode("other@test.local", e)));
            Tuple<ResultType, string> result = StandIns.Call(e => UserInfoController.GetInstance().RegisterByEmail("other@test.local", "secret1", "000000", "", e));
            Assert.Equal(ResultType.Failed, result.Item1);
            Assert.Equal("验证码错误", result.Item2);
        }

        [Fact]
        public void LoginWithAWrongPasswordFailsWithTheServicesMessage()
        {
            m_Stand.SignUp("wrong@test.local", "secret1");
            UserInfo.GetInstance().Reset();
            Tuple<ResultType, string> result = StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("wrong@test.local", "secret2", e));
            Assert.Equal(ResultType.Failed, result.Item1);
            Assert.Equal("账号或密码错误", result.Item2);
            Assert.Equal(UserInfo.Logintype.Auto, UserInfo.GetInstance().logintype);
        }

        [Fact]
        public void ResetPasswordThenLoginWithTheNewOne()
        {
            m_Stand.SignUp("reset@test.local", "secret1");
            UserInfo.GetInstance().Reset();
            Ok(StandIns.Call(e => UserInfoController.GetInstance().EmailResetPwdVerifyCode("reset@test.local", e)));
            string code = m_Stand.Api.Codes["reset@test.local"];
            Ok(StandIns.Call(e => UserInfoController.GetInstance().EmailResetPwd("reset@test.local", "secret2", code, e)));

            UserInfo.GetInstance().Reset();
            Assert.Equal(ResultType.Failed, StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("reset@test.local", "secret1", e)).Item1);
            Ok(StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("reset@test.local", "secret2", e)));
        }

        [Fact]
        public void InviteRecordsListTheInvitedAccounts()
        {
            m_Stand.SignUp("inviter@test.local", "secret1");
            string invitecode = UserInfo.GetInstance().invitecode;
            Ok(StandIns.Call(e => GiftController.GetInstance().GetGiftInfo(e)));
            Assert.Equal(0, GiftInfo.GetInstance().Count());

            m_Stand.SignUp("invited@test.local", "secret1", invitecode);
            Ok(StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("inviter@test.local", "secret1", e)));
            Ok(StandIns.Call(e => GiftController.GetInstance().GetGiftInfo(e)));
            Assert.Equal(1, GiftInfo.GetInstance().Count());
            Assert.Equal(3, GiftInfo.GetInstance().items[0].day);
        }

        [Fact]
        public void PaymentStaysUnpaidUntilTheTestPaysThenUpdatesTheUser()
        {
            m_Stand.SignUp("buyer@test.local", "secret1");
            Ok(StandIns.Call(e => OrderController.GetInstance().GetOrderInfo(e)));
            Assert.Equal(0, OrderInfo.GetInstance().Count());

            PayInfo.GetInstance().id = 3;
            PayInfo.GetInstance().paytype = PayType.AliPay;
            Tuple<ResultType, string> qrcode = StandIns.Call(e => BuyController.GetInstance().GetQrCode(e));
            Ok(qrcode);
            Assert.Equal(qrcode.Item2, PayInfo.GetInstance().tradeno);
            Assert.Contains(qrcode.Item2, PayInfo.GetInstance().qrcode);

            Ok(StandIns.Call(e => OrderController.GetInstance().GetOrderInfo(e)));
            Assert.Equal(1, OrderInfo.GetInstance().Count());
            Assert.False(OrderInfo.GetInstance().items[0].paid);

            // An unpaid order reports nothing, however often it is polled.
            System.Threading.ManualResetEvent paid = new System.Threading.ManualResetEvent(false);
            Action<ResultType, string> onPaid = (type, msg) => paid.Set();
            BuyController.GetInstance().GetPayResult(qrcode.Item2, onPaid);
            Assert.False(paid.WaitOne(1500));
            Assert.Equal(0, UserInfo.GetInstance().userclass);

            StandIns.PayAsTest(qrcode.Item2);
            BuyController.GetInstance().GetPayResult(qrcode.Item2, onPaid);
            Assert.True(paid.WaitOne(15000));
            EventObserver.GetInstance().Remove(onPaid);
            Assert.Equal(1, UserInfo.GetInstance().userclass);
            Assert.True(DateTime.Parse(UserInfo.GetInstance().classexpire) > DateTime.Now.AddMonths(11));
        }

        [Fact]
        public void AppstoreZipIsDownloadedAndUnpacked()
        {
            string dir = Utils.GetPath("img");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Ok(StandIns.Call(e => LoadingController.GetInstance().LoadConfig(e)));
            Assert.True(File.Exists(Path.Combine(dir, "appstore.png")));
            Assert.False(File.Exists(Utils.GetPath("appstore.zip")));
        }

        [Fact]
        public void AnUnreachableServiceReportsFailed()
        {
            m_Stand.Api.Stop();
            try
            {
                Assert.Equal(ResultType.Failed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
                Assert.Equal(ResultType.Failed, StandIns.Call(e => ConfigController.GetInstance().GetConfingInfo(e)).Item1);
                Tuple<ResultType, string> result = StandIns.Call(e => UserInfoController.GetInstance().Update(e));
                Assert.Equal(ResultType.Failed, result.Item1);
                Assert.Equal(MessageInfo.Request_Error, result.Item2);
                Assert.Equal(ResultType.Failed, StandIns.Call(e => LoadingController.GetInstance().LoadConfig(e)).Item1);
            }
            finally
            {
                m_Stand.Api.Start();
            }
        }
    }
}
