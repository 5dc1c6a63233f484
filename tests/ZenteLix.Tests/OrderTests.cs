/*
 * Checks the page of a single order and what its result rows do. Open logs in, searches by insured
 * number and taps the orders row that shows a given date, so rows are picked by dates that Day
 * builds, counted back from today. The tests cover the header texts, the call-centre dialog, the
 * filtering of results by the format chosen in settings, the dialogs for an unknown order or
 * format, a PDF handed to an external viewer or, with no viewer, to its store page, and a DASTA
 * result shown as HTML.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xamarin.Forms;
using Xunit;

namespace ZenteLix.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// Logged in, Jan Novák's orders listed, and the order of the text tapped.
        /// </summary>
        static Page Open(string orderRowText)
        {
            Start.LoggedIn();
            var search = Phone.Phone.Top;
            Start.All<Entry>(search).Single().Text = "8001011238";
            Start.Tap(Start.Button(search, "Hledat žádanky"));
            Start.TapRow(Phone.Phone.Top, orderRowText);
            return Phone.Phone.Top;
        }

        /// <summary>
        /// Gives the day and month without leading zeros followed by a four-digit year, as the rows
        /// print it.
        /// </summary>
        static string Day(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("d.M.yyyy");

        [Fact]
        public void TappedOrderShowsItsStateAndResultsAndCallsTheCallCentre()
        {
            var order = Assert.IsType<View.Order>(Open(Day(10)));

            var headerElement = Start.All<ListView>(order).Single().HeaderElement;
            var header = Start.Texts(headerElement);
            // The header texts in order; the call text is there because this order is validated.
            Assert.Equal(new[] { Day(10), "Jan Novák, 800101/1238", "Zvalidováno – hotovo", "100%", "Volat call centrum", "Dostupné výsledky" }, header);
            // Rows join their visible texts with " | ", so index 1 is the format label of each
            // result.
            Assert.Equal(new[] { "Formát DASTA", "Formát PDF" }, Start.Rows(order).Select(row => row.Split(" | ")[1]));

            // The only tappable Grid in the header is the call-centre link; the tap asks first and
            // then dials once.
            Start.Tap(Start.All<Grid>(headerElement).Single(grid => grid.GestureRecognizers.Any()));
            Assert.Equal("Chcete volat call centrum laboratoře?", Start.LastAlert.Title);
            Assert.Equal(new[] { "+420 222 333 444" }, Phone.Phone.Dialer.Dialled);
        }

        [Fact]
        public void OrderNotYetValidatedHasNoCallButton()
        {
            var order = Open(Day(1));

            var header = Start.Texts(Start.All<ListView>(order).Single().HeaderElement);
            Assert.Contains("Na cestě", header);
            Assert.DoesNotContain("Volat call centrum", header);
            // An order that is not yet validated lists no results.
            Assert.Empty(Start.Rows(order));
        }

        [Fact]
        public void ResultFormatChosenInSettingsFiltersTheResults()
        {
            Start.LoggedIn();
            // The setting holds the enum's int value as text.
            Helpers.Settings.FormatVysledku = ((int)Consts.TypesOfFileWithResult.Pdf).ToString();
            var search = Phone.Phone.Top;
            Start.All<Entry>(search).Single().Text = "8001011238";
            Start.Tap(Start.Button(search, "Hledat žádanky"));
            Start.TapRow(Phone.Phone.Top, Day(10));

            Assert.Equal(new[] { "Formát PDF" }, Start.Rows(Phone.Phone.Top).Select(row => row.Split(" | ")[1]));
        }

        [Fact]
        public void UnknownOrderOrFormatGivesItsDialogAndNoPage()
        {
            Open(Day(10));
            var order = Phone.Phone.Top;
            // Going back to the orders list gives access to its view model, whose command is then
            // run with an order id the service does not know.
            order.Navigation.PopAsync();
            var orders = (ViewModel.Orders)Phone.Phone.Top.BindingContext;

            orders.SelectZadankaCmd.Execute(new Model.Zadanka(9999, "ZL9999", DateTime.Today, 10, 12345678, "8001011238", "Jan", "Novák", null));
            // With no condition, Until only waits for the loading indicator to hide.
            Start.Until();
            Assert.Equal("Žádanka s uvedeným identifikátorem neexistuje", Start.LastAlert.Title);

            // A format stored by an older version of the app, not one of today's choices.
            Plugin.Settings.CrossSettings.Current.AddOrUpdateValue(nameof(Helpers.Settings.FormatVysledku), "7");
            Start.TapRow(Phone.Phone.Top, Day(10));
            Assert.Equal("Neznámý formát výsledku", Start.LastAlert.Title);
            // No page opens: the orders list stays on top.
            Assert.IsType<View.Orders>(Phone.Phone.Top);
        }

        [Fact]
        public void PdfResultGoesToTheViewerAsTheServiceMadeIt()
        {
            var order = Open(Day(10));
            Start.TapRow(order, "PDF");

            string file = Assert.Single(Phone.Phone.ExternalApps.OpenedFiles);
            // Fetching the same result again gives the bytes to compare, so the opened file must
            // hold them unchanged.
            Phone.Phone.Service.VratDetailVysledku(5002, true, out byte[] document, out _);
            Assert.Equal(document, File.ReadAllBytes(file));
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(document));
            // The viewer is external, so the order page stays on top.
            Assert.Same(order, Phone.Phone.Top);
        }

        [Fact]
        public void PdfWithNoViewerOffersTheViewersStorePage()
        {
            var order = Open(Day(10));
            Phone.Phone.ExternalApps.ViewerInstalled = false;
            Start.TapRow(order, "PDF");

            Assert.Equal("Nainstalovat", Start.LastAlert.Accept);
            // The store page opened is the PDF reader's id, and no file goes to a viewer.
            Assert.Equal(new[] { Consts.ADOBE_PDF_READER_ID }, Phone.Phone.ExternalApps.StorePages);
            Assert.Empty(Phone.Phone.ExternalApps.OpenedFiles);
        }

        [Fact]
        public void DastaResultOpensTheResultPageWithTheHtmlDocument()
        {
            var order = Open(Day(10));
            Start.TapRow(order, "DASTA");

            var result = Assert.IsType<View.LaboratoryResult>(Phone.Phone.Top);
            Assert.Equal(View.LaboratoryResult.ContentTypes.HTML, result.ContentType);
            // Data holds UTF-8 bytes of HTML; decoding its entities lets the check match the
            // patient line with its accented characters.
            string html = WebUtility.HtmlDecode(Encoding.UTF8.GetString(result.Data));
            Assert.StartsWith("<!DOCTYPE html>", html);
            Assert.Contains("Patient: Novák Jan, 800101/1238", html);
        }
    }
}
