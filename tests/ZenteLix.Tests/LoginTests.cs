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
            Assert.Equal(new[] { "IČP", "PIN" }, Start.Texts(app.MainPage));

            Start.LogIn("12345678", "1234");
            Assert.IsType<View.EULA>(app.MainPage);
            Assert.Equal("+420 222 333 444", App.Konfigurace.CallCentrum_TelefonniCislo);

            Start.Tap(Start.Button(app.MainPage, "Souhlasím"));
            var main = Assert.IsType<View.Main>(app.MainPage);
            Assert.Equal(new[] { "Hledat", "Svoz", "Volat labor", "Nastavení" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(main.Children, c => c.Title)));
            Assert.Empty(Phone.Phone.Alerts);
        }
    }
}
