/*
 * Runs the chat transactions against the local RX services server, which the constructor starts:
 * sign-in, and adding and removing a friend. Names and mail domains carry RxServicesSupport.Run,
 * so each run signs in fresh accounts. Sign-in returns the Jabber id the friend calls use, so a
 * user signs in before its friend list is read or changed.
 */
using RALSAREL.Business.Transactions.Common.Chat;
using RALSAREL.Common.Objects.BusinessMessages.Common.Chat;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>The chat service (stand-in): sign-in and the friend lists.</summary>
    public class ChatTests
    {
        public ChatTests()
        {
            RxServicesSupport.Start();
        }

        /// <summary>
        /// The as cast gives null if another response type comes back, and the test then fails on
        /// that null.
        /// </summary>
        private static ChatGirisDogrulaResponse SignIn(string name, string mail)
        {
            return new ChatGirisDogrulaTransaction().ExecuteTransaction(new ChatGirisDogrulaRequest { KullaniciAdi = name, LisansMail = mail }) as ChatGirisDogrulaResponse;
        }

        private static ChatArkadasListesiResponse Friends(string jabberId)
        {
            return new ChatArkadasListesiGetirTransaction().ExecuteTransaction(new ChatArkadasListesiRequest { JabberID = jabberId }) as ChatArkadasListesiResponse;
        }

        [Fact]
        public void UsersSignInAndKeepTheirFriendLists()
        {
            string run = RxServicesSupport.Run;
            var ali = SignIn("Ali" + run, "ali@ecz" + run + ".com").GirisBilgileri;
            // Veli signs in too, since the friend added below must be a known user.
            var veli = SignIn("Veli" + run, "veli@ecz" + run + ".com").GirisBilgileri;
            Assert.EndsWith("@ecz" + run + ".com", ali.JabberID);
            // The new account comes back with a password set.
            Assert.False(string.IsNullOrEmpty(ali.KullaniciSifre));
            // Signing in again gives the same account.
            Assert.Equal(ali.JabberID, SignIn("Ali" + run, "ali@ecz" + run + ".com").GirisBilgileri.JabberID);

            var added = new ChatRosterEklemeTransaction().ExecuteTransaction(new ChatRosterEklemeRequest { kJabberId = ali.JabberID, fUsername = veli.KullaniciAdi, fLicenseMail = veli.KullaniciMail });
            Assert.True(added.IsTransactionSuccess);
            // Adding is one-way: Ali's list gains Veli while Veli's stays empty.
            var friend = Assert.Single(Friends(ali.JabberID).ArkadasListesi.ArkadasBilgileri);
            Assert.Equal(veli.JabberID, friend.ArkadasJabberID);
            Assert.Empty(Friends(veli.JabberID).ArkadasListesi.ArkadasBilgileri);

            var removed = new ChatRosterSilmeTransaction().ExecuteTransaction(new ChatRosterSilmeRequest { kJabberId = ali.JabberID, fJabberId = veli.JabberID });
            Assert.True(removed.IsTransactionSuccess);
            // Removing the friend leaves Ali's list empty again.
            Assert.Empty(Friends(ali.JabberID).ArkadasListesi.ArkadasBilgileri);
        }

        /// <summary>
        /// Each refused call comes back with IsTransactionSuccess false rather than throwing.
        /// </summary>
        [Fact]
        public void AnUnknownUserOrFriendIsRefused()
        {
            var ali = SignIn("Ali2" + RxServicesSupport.Run, "ali2@ecz.com").GirisBilgileri;
            Assert.False(Friends("nobody@ecz.com").IsTransactionSuccess);
            Assert.False(new ChatRosterEklemeTransaction().ExecuteTransaction(new ChatRosterEklemeRequest { kJabberId = ali.JabberID, fUsername = "Kimse", fLicenseMail = "kimse@ecz.com" }).IsTransactionSuccess);
            Assert.False(new ChatRosterSilmeTransaction().ExecuteTransaction(new ChatRosterSilmeRequest { kJabberId = ali.JabberID, fJabberId = "nobody@ecz.com" }).IsTransactionSuccess);
        }
    }
}
