/*
 * Checks the login flow from a fresh start: a good login leads to the licence page and then the
 * main tabs, and each input mistake or refused login gives its own dialog and stays on the login
 * page. Further tests show that a remembered login number survives a restart and that a session
 * the service has ended returns the app to login. Each test builds a new app through Start.App,
 * which wipes stored settings unless fresh is false.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;
using ZenteLix.Phone;

namespace ZenteLix.Tests
{
    public class LoginTests
    {
        [Fact]
        public void StartShowsLoginAndAGoodLoginReachesTheLicenceThenTheMainTabs()
        {
            var app = Start.App();
            Assert.IsType<View.Login>(app.MainPage);
            // Texts lists only visible labels in tree order, so this pins down exactly the two
            // field captions.
            Assert.Equal(new[] { "IČP", "PIN" }, Start.Texts(app.MainPage));

            Start.LogIn("12345678", "1234");
            Assert.IsType<View.EULA>(app.MainPage);
            // A successful login loads the configuration; the call-centre number is one of its
            // values.
            Assert.Equal("+420 222 333 444", App.Konfigurace.CallCentrum_TelefonniCislo);

            Start.Tap(Start.Button(app.MainPage, "Souhlasím"));
            var main = Assert.IsType<View.Main>(app.MainPage);
            Assert.Equal(new[] { "Hledat", "Svoz", "Volat labor", "Nastavení" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(main.Children, c => c.Title)));
            Assert.Empty(Phone.Phone.Alerts);
        }
    
        [Theory]
        [InlineData("", "1234", "IČP je povinné", null)]
        [InlineData("12345678", "", "PIN je povinný", null)]
        [InlineData("12a45678", "1234", "IČP smí obsahovat pouze číslice", null)]
        [InlineData("12345678", "0000", "Přihlášení se nezdařilo", "Zadané IČP nebo PIN jsou chybné")]
        [InlineData("11223344", "9999", "Přihlášení se nezdařilo", "Účet je zablokován")]
        public void MistakeGivesItsDialogAndStaysOnLogin(string icp, string pin, string title, string message)
        {
            var app = Start.App();
            // Clearing the static configuration first lets the final null check show that a failed
            // login loaded none, whatever an earlier test left there.
            App.Konfigurace = null;

            Start.LogIn(icp, pin);

            Assert.IsType<View.Login>(app.MainPage);
            Assert.Equal(title, Start.LastAlert.Title);
            Assert.Equal(message, Start.LastAlert.Message);
            Assert.Null(App.Konfigurace);
        }

        [Fact]
        public void RememberedIcpIsStoredAtLoginAndFilledInAtTheNextStart()
        {
            Start.App();
            Helpers.Settings.PrihlasovaciUdaje_PamatovatICP = true;
            Start.LogIn("12345678", "1234");

            // With fresh: false the stored settings remain, so the new login page must fill in the
            // number from them.
            var app = Start.App(fresh: false);
            Assert.Equal("12345678", Start.All<Entry>(app.MainPage)[0].Text);
        }

        [Fact]
        public void NotAuthenticatedAnswerGivesItsDialogAndTheLoginScreen()
        {
            Start.LoggedIn();
            // The service's session ends, as after a long time of inactivity.
            Phone.Phone.Service.Login(0, null, out _, out _);
            var search = Phone.Phone.Top;
            Start.All<Entry>(search).Single().Text = "8001011238";
            Start.Tap(Start.Button(search, "Hledat žádanky"));

            Assert.Equal("Odhlášeno", Start.LastAlert.Title);
            Assert.IsType<View.Login>(Application.Current.MainPage);
        }
    }
}
