using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.Session;
using Xunit;

namespace RALSAREL.Tests.StaticData
{
    public class SutunBilgiAyarlariTests
    {
        [Fact]
        public void AColumnListOnceReadIsKeptWhenAnotherViewIsLookedUp()
        {
            TestSupport.ConnectDatabase();
            int previousUser = RalsarelSession.UserId;
            // BuildData reads the column lists of the session user, so that user is set to the id
            // the rows are written for. The previous id is restored in finally so other tests keep
            // their session.
            RalsarelSession.SetUserId(2907);
            try
            {
                TestSupport.Execute("select fun_sutun_bilgi_insert_update(2907, @p0)",
                    "<View><ViewName Adi=\"F.Liste\"><Sutun>urun_adi</Sutun><Sutun>stok_miktari</Sutun></ViewName></View>");
                SutunBilgiAyarlari.BuildData();

                var liste = SutunBilgiAyarlari.SutunGetir("F.Liste");
                // The unknown view returns null. The lookup comes between reading F.Liste and
                // checking it, so a lookup that cleared the kept list would fail the next assert.
                Assert.Null(SutunBilgiAyarlari.SutunGetir("F.Baska"));
                Assert.Equal(new[] { "urun_adi", "stok_miktari" }, liste);
            }
            finally
            {
                RalsarelSession.SetUserId(previousUser);
            }
        }
    }
}
