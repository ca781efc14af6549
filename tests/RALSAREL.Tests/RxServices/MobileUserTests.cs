/*
 * Runs the mobile user transactions against the local RX services server: create-or-get of an app
 * user, and renewal of its key. Each test uses a mail address carrying RxServicesSupport.Run, so
 * its first call creates the user and later calls find it. Both helpers send the same serial,
 * RX39.
 */
using RALSAREL.Business.Transactions.Mobile;
using RALSAREL.Common.BusinessMessages.Mobile;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>The mobile application's user service (stand-in): the app user and its key.</summary>
    public class MobileUserTests
    {
        public MobileUserTests()
        {
            RxServicesSupport.Start();
        }

        private static CreateOrGetMobileUserResponse CreateOrGet(string user, string password)
        {
            return new CreateOrGetMobileUserTransaction().ExecuteTransaction(new CreateOrGetMobileUserRequest { UserName = user, UserPassword = password, RxSerial = "RX39" }) as CreateOrGetMobileUserResponse;
        }

        private static RefreshAppKeyResponse Refresh(string user, string password)
        {
            return new RefreshAppKeyTransaction().ExecuteTransaction(new RefreshAppKeyRequest { UserName = user, UserPassword = password, RxSerial = "RX39" }) as RefreshAppKeyResponse;
        }

        [Fact]
        public void TheAppUserIsCreatedOnceAndItsKeyRenewed()
        {
            string user = "mobil" + RxServicesSupport.Run + "@ecz.com";
            var created = CreateOrGet(user, "1");
            Assert.True(created.IsTransactionSuccess);
            Assert.Equal(CreateStatus.UserCreated, created.Status);
            Assert.Equal(user, created.UserInfo.UserMail);
            Assert.Equal("RX39", created.UserInfo.RxSerial);
            Assert.False(string.IsNullOrEmpty(created.UserInfo.AppKey));

            // A second create with the same credentials returns the existing user and the same
            // key.
            var again = CreateOrGet(user, "1");
            Assert.Equal(CreateStatus.AlreadyExists, again.Status);
            Assert.Equal(created.UserInfo.AppKey, again.UserInfo.AppKey);

            // Refresh gives a new key, and later create-or-get calls return that new key.
            var refreshed = Refresh(user, "1");
            Assert.True(refreshed.IsTransactionSuccess);
            Assert.NotEqual(created.UserInfo.AppKey, refreshed.UserInfo.AppKey);
            Assert.Equal(refreshed.UserInfo.AppKey, CreateOrGet(user, "1").UserInfo.AppKey);
        }

        [Fact]
        public void AWrongPasswordOrUnknownUserGetsACredentialError()
        {
            string user = "mobil2" + RxServicesSupport.Run + "@ecz.com";
            // The first call creates the user with password 1, so the next call with 2 fails on
            // credentials.
            CreateOrGet(user, "1");
            var wrong = CreateOrGet(user, "2");
            Assert.Equal(CreateStatus.CredentialError, wrong.Status);
            // On a credential error UserInfo is still set, but it has no key.
            Assert.Null(wrong.UserInfo.AppKey);
            Assert.Equal(CreateStatus.CredentialError, Refresh("kimse" + RxServicesSupport.Run, "1").Status);
            // An empty password is a request problem, not a credential error.
            Assert.Equal(CreateStatus.RequestProblem, CreateOrGet(user, "").Status);
        }
    }
}
