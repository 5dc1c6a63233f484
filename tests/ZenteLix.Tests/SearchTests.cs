/*
 * Checks the search page by insured number and by surname, for orders and for results. Search logs
 * in, types into the page's only entry, taps the named button and returns whatever page is then on
 * top, which is the search page itself when a dialog appears instead. A surname search first lists
 * matching patients, and tapping one goes on to that patient's orders or results. Counts asserted
 * here, such as five orders in the default period, are fixed by these checks.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace ZenteLix.Tests
{
    public class SearchTests
    {
        static Page Search(string text, string button)
        {
            var main = Start.LoggedIn();
            var search = Phone.Phone.Top;
            Start.All<Entry>(search).Single().Text = text;
            Start.Tap(Start.Button(search, button));
            return Phone.Phone.Top;
        }

        [Fact]
        public void InsuredNumberListsThatPatientsOrdersOfTheChosenPeriod()
        {
            var orders = Search("8001011238", "Hledat žádanky");

            Assert.IsType<View.Orders>(orders);
            Assert.Contains("Půlletí", Start.Texts(orders));
            var rows = Start.Rows(orders);
            Assert.Equal(5, rows.Length);
            Assert.All(rows, row => Assert.Contains("Jan Novák, 800101/1238", row));
            // At least one row, dated ten days back, is validated.
            Assert.Contains(rows, row => row.StartsWith(DateTime.Today.AddDays(-10).ToString("d.M.yyyy")) && row.Contains("Zvalidováno"));

            var list = Start.All<ListView>(orders).Single();
            // Buttons are gathered from every templated row and only the visible ones are counted;
            // three of the five rows show one.
            var callButtons = Enumerable.Range(0, rows.Length).SelectMany(i => Start.All<Button>(list.TemplatedItems[i])).Where(b => b.IsVisible).ToArray();
            Assert.Equal(3, callButtons.Length);
            Start.Tap(callButtons[0]);
            Assert.Equal(new[] { "+420 222 333 444" }, Phone.Phone.Dialer.Dialled);
        }

        [Fact]
        public void SurnameOfResultsSearchLetsChooseThePatientThenListsTheirResults()
        {
            var pacients = Search("novák", "Hledat výsledky");

            Assert.IsType<View.Pacients>(pacients);
            // The lowercase surname still finds the two matching patients, so the search ignores
            // letter case for this input.
            Assert.Equal(2, Start.Rows(pacients).Length);
            Start.TapRow(pacients, "Novák Petr");

            var results = Assert.IsType<View.Results>(Phone.Phone.Top);
            var rows = Start.Rows(results);
            Assert.Equal(2, rows.Length);
            Assert.All(rows, row => Assert.Contains("Petr Novák, 750512/3461", row));
            Start.TapRow(results, "PDF");
            // This patient's PDF result is unknown to the service, so a dialog appears and no file
            // is opened.
            Assert.Equal("Výsledek s uvedeným identifikátorem neexistuje", Start.LastAlert.Title);
            Assert.Empty(Phone.Phone.ExternalApps.OpenedFiles);
        }

        [Fact]
        public void EachAnswerOnAMissingPdfViewerIsTakenOnce()
        {
            var results = Search("8001011238", "Hledat výsledky");
            Phone.Phone.ExternalApps.ViewerInstalled = false;
            // One No answer is queued for two taps: the first tap takes it and opens nothing, and
            // the second finds the queue empty, so exactly one store page is recorded.
            Phone.Phone.Answers.Enqueue(false);
            Start.TapRow(results, "PDF");
            Start.TapRow(results, "PDF");

            Assert.Equal(new[] { Consts.ADOBE_PDF_READER_ID }, Phone.Phone.ExternalApps.StorePages);
        }

        [Fact]
        public void SurnameOfOrdersSearchGoesOnWithOrdersOfTheChosenPatient()
        {
            var pacients = Search("Novák", "Hledat žádanky");
            Start.TapRow(pacients, "Novák Jan");

            Assert.IsType<View.Orders>(Phone.Phone.Top);
            Assert.Equal(5, Start.Rows(Phone.Phone.Top).Length);
        }

        [Theory]
        [InlineData("Nikdo", "Nebyl vrácen žádný výsledek")]
        [InlineData("", "Zadejte rodné číslo nebo příjmení")]
        public void NothingFoundOrBlankGivesItsDialog(string text, string dialog)
        {
            var page = Search(text, "Hledat žádanky");

            // The app stays on the search page and shows the dialog.
            Assert.IsType<View.Search>(page);
            Assert.Equal(dialog, Start.LastAlert.Title);
        }

        [Fact]
        public void LinkOpensTheSettingsTab()
        {
            var main = Start.LoggedIn();
            Start.Tap(Start.Label(Phone.Phone.Top, "Změnit v nastavení"));

            Assert.IsType<View.Settings>(main.CurrentPage);
        }
    }
}
