/*
 * Checks the settings tab and the pages it affects: the search period and result format choices,
 * remembering the login number, the call-centre tab, the licence agreement and the language
 * switch. Choose selects the settings tab, taps the label that shows a row's current value, taps a
 * choice on the selection page and expects the same settings page back on top. Several tests
 * restart with fresh: false to show that a value was stored, not only held in memory.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace ZenteLix.Tests
{
    public class SettingsTests
    {
        static void Choose(TabbedPage main, string row, string choice)
        {
            main.CurrentPage = main.Children.OfType<View.Settings>().Single();
            // The row is found by the label showing its current value, so the text passed must
            // match that value exactly.
            Start.Tap(Start.Label(main.CurrentPage, row));
            Start.TapRow(Assert.IsType<View.Settings_ComboSelect>(Phone.Phone.Top), choice);
            Assert.Same(main.CurrentPage, Phone.Phone.Top);
        }

        [Fact]
        public void ChosenPeriodIsShownStoredAndUsedByTheNextSearch()
        {
            var main = Start.LoggedIn();
            Choose(main, "Půlletí", "Rok");
            Assert.Contains("Rok", Start.Texts(main.CurrentPage));

            // Children[0] is the search tab, which shows the period chosen in settings.
            main.CurrentPage = main.Children[0];
            var search = Phone.Phone.Top;
            Assert.Contains("Rok", Start.Texts(search));
            Start.All<Entry>(search).Single().Text = "8001011238";
            Start.Tap(Start.Button(search, "Hledat žádanky"));
            // A year gives six orders, where the default half-year gave five.
            Assert.Equal(6, Start.Rows(Phone.Phone.Top).Length);

            Start.App(fresh: false);
            // The period is stored as a month count in text.
            Assert.Equal("12", Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu);
        }

        [Fact]
        public void ChosenFormatIsShownAndStored()
        {
            var main = Start.LoggedIn();
            Choose(main, "DASTA + PDF", "DASTA");

            Assert.Contains("DASTA", Start.Texts(main.CurrentPage));
            // Choosing DASTA alone stores the Ocs value as text.
            Assert.Equal(((int)Consts.TypesOfFileWithResult.Ocs).ToString(), Helpers.Settings.FormatVysledku);
        }

        [Fact]
        public void RememberIcpAndTheIcpAreStored()
        {
            var main = Start.LoggedIn();
            var settings = main.Children.OfType<View.Settings>().Single();
            // The switch and entry are set directly; the values are stored with no save step, as
            // the restart below shows.
            Start.All<Switch>(settings).Single().IsToggled = true;
            Start.All<Entry>(settings).Single().Text = "87654321";

            var login = Start.App(fresh: false);
            Assert.Equal("87654321", Start.All<Entry>(login.MainPage)[0].Text);
        }

        [Fact]
        public void CallCentreTabShowsTheConfiguredHoursAndDials()
        {
            var main = Start.LoggedIn();
            main.CurrentPage = main.Children.OfType<View.CallCentre>().Single();

            // The exact visible texts in order: title, number, hours heading, then each day
            // followed by its hours.
            Assert.Equal(new[] { "Call centrum laboratoře", "+420 222 333 444", "Pracovní doba",
                "Pondělí", "6:30 - 18:00", "Úterý", "6:30 - 18:00", "Středa", "6:30 - 18:00", "Čtvrtek", "6:30 - 18:00",
                "Pátek", "6:30 - 15:00", "Sobota", "8:00 - 12:00" }, Start.Texts(main.CurrentPage));

            Start.Tap(Start.Button(main.CurrentPage, "Volat"));
            Assert.Equal(("Volat call centrum", "+420 222 333 444"), (Start.LastAlert.Title, Start.LastAlert.Message));
            Assert.Equal(new[] { "+420 222 333 444" }, Phone.Phone.Dialer.Dialled);
        }

        [Fact]
        public void AgreementIsAskedUntilAgreedTo()
        {
            var app = Start.App();
            Start.LogIn("12345678", "1234");
            // Disagreeing returns to login, and the next login asks again.
            Start.Tap(Start.Button(app.MainPage, "Nesouhlasím"));
            Assert.IsType<View.Login>(app.MainPage);

            Start.LogIn("12345678", "1234");
            Start.Tap(Start.Button(app.MainPage, "Souhlasím"));
            Assert.IsType<View.Main>(app.MainPage);

            // Once agreed, a restart that keeps settings logs straight into the main tabs without
            // the licence.
            app = Start.App(fresh: false);
            Start.LogIn("12345678", "1234");
            Assert.IsType<View.Main>(app.MainPage);
        }

        [Fact]
        public void EnglishTurnsTheLoginScreenAndLaterPagesEnglishAndCzechBack()
        {
            var app = Start.App();
            Start.Tap(Start.Button(app.MainPage, "English"));
            Assert.Equal(new[] { "ICP", "PIN" }, Start.Texts(app.MainPage));

            Start.LogIn("12345678", "1234");
            Start.Tap(Start.Button(app.MainPage, "Agree"));
            Assert.Equal(new[] { "Search", "Pickup", "Call lab", "Settings" }, ((TabbedPage)app.MainPage).Children.Select(c => c.Title));

            // A new login page is set by hand to check that Czech can be chosen again.
            app.MainPage = new View.Login();
            Start.Tap(Start.Button(app.MainPage, "Česky"));
            Assert.Equal("Přihlásit", Start.All<Button>(app.MainPage)[0].Text);
        }
    }
}
