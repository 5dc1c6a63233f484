/*
 * Drives the pickup-ordering pages as a user would, then checks the alerts the phone recorded and
 * the pickups the service recorded. Open logs in, switches to the pickup tab, taps the order
 * button and waits for the pickup page. ChooseAddress opens the address picker, taps a row and
 * expects to be back on the same page. Type then fills the four entries and the note editor by
 * position. The tests cover a listed address, a typed address, invalid fields, a refused
 * confirmation, the cancel button and a session the service has ended.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace ZenteLix.Tests
{
    public class CollectionTests
    {
        /// <summary>
        /// Logged in, the pickup tab, "order a pickup": the pickup page with its addresses loaded.
        /// </summary>
        static Page Open()
        {
            var main = Start.LoggedIn();
            // Setting CurrentPage selects the tab directly; Single fails the test unless the tabs
            // hold exactly one pickup intro page.
            main.CurrentPage = main.Children.OfType<View.Collection_Intro>().Single();
            Start.Tap(Start.Button(Phone.Phone.Top, "Objednat svoz"));
            // The pickup page opens asynchronously, so this polls until it is on top and fails
            // after ten seconds.
            Start.Until(() => Phone.Phone.Top is View.Collection);
            return Phone.Phone.Top;
        }

        static void ChooseAddress(Page collection, string address)
        {
            // The address row is found as the only Grid with a gesture recognizer; a second
            // tappable Grid on the page would make Single throw.
            Start.Tap(Start.All<Grid>(collection).Single(grid => grid.GestureRecognizers.Any()));
            Start.TapRow(Assert.IsType<View.Collection_Addresses>(Phone.Phone.Top), address);
            // Picking a row must pop the picker and return to this same page instance, not a new
            // one.
            Assert.Same(collection, Phone.Phone.Top);
        }

        static void Type(Page collection, string ulice, string cislo, string obec, string psc, string poznamka)
        {
            // Entries come in tree order, so these indexes assume the page lays out street,
            // number, town and postcode in that order.
            var entries = Start.All<Entry>(collection);
            entries[0].Text = ulice;
            entries[1].Text = cislo;
            entries[2].Text = obec;
            entries[3].Text = psc;
            Start.All<Editor>(collection).Single().Text = poznamka;
        }

        [Fact]
        public void PickupAtAChosenAddressIsRecorded()
        {
            var collection = Open();
            Assert.Contains("Praha, Vinohradská 12", Start.Texts(collection));

            ChooseAddress(collection, "Praha, Karlovo náměstí 5");
            Assert.Contains("Praha, Karlovo náměstí 5", Start.Texts(collection));
            Start.Tap(Start.Button(collection, "Objednat"));

            // Alerts[^2] is the second-to-last alert: the address confirmation comes just before
            // the final acceptance alert.
            Assert.Equal("Adresa vyzvednutí: Praha, Karlovo náměstí 5", Phone.Phone.Alerts[^2].Message);
            Assert.Equal("Žádost byla přijata", Start.LastAlert.Title);
            var svoz = Assert.Single(Phone.Phone.Service.ObjednaneSvozy);
            // The pickup carries the logged-in account number and the chosen address's id, here 2
            // for the address picked above.
            Assert.Equal((12345678, 2), (svoz.Icp, svoz.IdAdresy));
        }

        [Fact]
        public void PickupAtATypedAddressIsRecorded()
        {
            var collection = Open();
            ChooseAddress(collection, "Jiná...");
            Type(collection, "Dlouhá", "7", "Kladno", "27201", "Zvonit u vrátnice");
            Start.Tap(Start.Button(collection, "Objednat"));

            Assert.Equal("Žádost byla přijata", Start.LastAlert.Title);
            var svoz = Assert.Single(Phone.Phone.Service.ObjednaneSvozy);
            // A typed address sends no address id, and the number typed as text arrives as an int:
            // "7" becomes 7.
            Assert.Equal((null, "Dlouhá", 7, "Kladno", "27201", "Zvonit u vrátnice"), (svoz.IdAdresy, svoz.Ulice, svoz.Cislo, svoz.Obec, svoz.Psc, svoz.UpresneniAdresy));
        }

        [Theory]
        [InlineData("", "7", "Kladno", "27201", "Ulice není zadána")]
        [InlineData("Dlouhá", "7a", "Kladno", "27201", "Číslo smí obsahovat pouze číslice")]
        public void MissingOrWrongFieldGivesItsDialogAndNothingIsSent(string ulice, string cislo, string obec, string psc, string message)
        {
            var collection = Open();
            ChooseAddress(collection, "Jiná...");
            // The note is null, so the dialog asserted comes from the street or the number alone.
            Type(collection, ulice, cislo, obec, psc, null);
            Start.Tap(Start.Button(collection, "Objednat"));

            Assert.Equal(("Objednávku nelze odeslat", message), (Start.LastAlert.Title, Start.LastAlert.Message));
            Assert.Empty(Phone.Phone.Service.ObjednaneSvozy);
        }

        [Fact]
        public void AnswerNoSendsNothingAndStornoClosesThePage()
        {
            var collection = Open();
            // Queuing false answers the confirmation with No, so the tap records no pickup.
            Phone.Phone.Answers.Enqueue(false);
            Start.Tap(Start.Button(collection, "Objednat"));
            Assert.Empty(Phone.Phone.Service.ObjednaneSvozy);

            Start.Tap(Start.Button(collection, "Storno"));
            Assert.IsType<View.Collection_Intro>(Phone.Phone.Top);
        }

        [Fact]
        public void ErrorTheServiceReportsIsShown()
        {
            var collection = Open();
            // The service's session ends, as after a long time of inactivity.
            Phone.Phone.Service.Login(0, null, out _, out _);
            Start.Tap(Start.Button(collection, "Objednat"));

            Assert.Equal(("Odhlášeno", "Aplikace byla z důvodu nečinnosti odhlášena"), (Start.LastAlert.Title, Start.LastAlert.Message));
            // The logout replaces the app's main page, so the check reads Application.Current
            // rather than a page the test holds.
            Assert.IsType<View.Login>(Application.Current.MainPage);
        }
    }
}
