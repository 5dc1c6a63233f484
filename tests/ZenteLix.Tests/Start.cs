using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;
using ZenteLix.Phone;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenteLix.Tests
{
    /// <summary>
    /// Starts the app as Program does, and acts on its pages as a person would.
    /// </summary>
    static class Start
    {
        static readonly string dataHome = Path.Combine(Path.GetTempPath(), "zentelix-tests-" + Environment.ProcessId);

        /// <summary>
        /// A new start on a phone set to Czech; fresh: with no stored settings.
        /// </summary>
        public static App App(bool fresh = true)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            if (fresh && Directory.Exists(dataHome))
                Directory.Delete(dataHome, true);
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo("cs-CZ");

            Phone.Phone.SetUp();
            var app = new App();
            Phone.Phone.Attach(app);
            app.SendStart();
            return app;
        }

        /// <summary>
        /// Starts, logs in with the account 12345678 and agrees to the licence: the main tabs.
        /// </summary>
        public static TabbedPage LoggedIn()
        {
            var app = App();
            LogIn("12345678", "1234");
            Tap(Button(Phone.Phone.Top, "Souhlasím"));
            return (TabbedPage)app.MainPage;
        }

        public static void LogIn(string icp, string pin)
        {
            var login = Phone.Phone.Top;
            var entries = All<Entry>(login);
            entries[0].Text = icp;
            entries[1].Text = pin;
            Tap(All<Button>(login)[0]);
        }

        /// <summary>
        /// Waits until the loading indicator is hidden and the condition holds.
        /// </summary>
        public static void Until(Func<bool> condition = null)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (Phone.Phone.Hud.IsShowing || !(condition?.Invoke() ?? true))
            {
                Assert.True(DateTime.Now < end, "the app did not get there in time");
                Thread.Sleep(10);
            }
        }

        public static void Tap(Button button)
        {
            button.SendClicked();
            Until();
        }

        public static void Tap(Xamarin.Forms.View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.Command.Execute(tap.CommandParameter);
            Until();
        }

        /// <summary>
        /// The rows of the page's list, as the list shows them: the visible texts of each row.
        /// </summary>
        public static string[] Rows(Page page)
        {
            var list = All<Controls.ExtendedListView>(page).Single();
            return Enumerable.Range(0, list.TemplatedItems.Count)
                .Select(i => string.Join(" | ", Texts(list.TemplatedItems[i]))).ToArray();
        }

        /// <summary>
        /// Taps the row of the page's list that shows the text, or else the first whose texts
        /// contain it.
        /// </summary>
        public static void TapRow(Page page, string text)
        {
            var list = All<Controls.ExtendedListView>(page).Single();
            var rows = Rows(page);
            int index = Array.IndexOf(rows, text);
            if (index < 0)
                index = Array.FindIndex(rows, row => row.Contains(text));
            Assert.True(index >= 0, "no row shows " + text);
            list.NotifyRowTapped(index, list.TemplatedItems[index]);
            Until();
        }

        public static Button Button(Element root, string text) => All<Button>(root).Single(b => b.Text == text);

        public static Label Label(Element root, string text) => All<Label>(root).Single(l => l.Text == text);

        /// <summary>
        /// The texts of the page's visible labels.
        /// </summary>
        public static string[] Texts(Element root) => All<Label>(root).Where(Shown).Select(l => l.Text).ToArray();

        static bool Shown(Element element) => element == null || (!(element is VisualElement visual) || visual.IsVisible) && Shown(element.Parent);

        public static T[] All<T>(Element root) where T : Element
        {
            var found = ((IElementController)root).LogicalChildren.SelectMany(All<T>);
            return (root is T self ? found.Prepend(self) : found).ToArray();
        }

        public static Xamarin.Forms.Internals.AlertArguments LastAlert => Phone.Phone.Alerts.LastOrDefault();
    }
}
