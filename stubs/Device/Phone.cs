// The phone stand-in: what a phone and its Xamarin.Forms platform renderer do for the app, which
// cannot run here. It sets Device.PlatformServices, registers the platform services the app asks
// DependencyService for (IZenteLixWS, IHud, IDialer, IExternalApps), enables and sends Appearing
// to every page that comes on top, and shows alerts by printing them and answering as a person
// tapping would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenteLix.Phone
{
    public static class Phone
    {
        static readonly HashSet<Page> hooked = new HashSet<Page>();
        static Page top;

        public static LaboratoryService Service { get; private set; }
        public static Hud Hud { get; private set; }
        public static Dialer Dialer { get; private set; }
        public static ExternalApps ExternalApps { get; private set; }

        /// <summary>
        /// Every alert shown so far, oldest first.
        /// </summary>
        public static List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        /// <summary>
        /// Answers for the next alerts, taken in turn; when empty the accept button is tapped.
        /// </summary>
        public static Queue<bool> Answers { get; } = new Queue<bool>();

        /// <summary>
        /// Sets the stand-in up before the app is created; a second call starts afresh.
        /// </summary>
        public static void SetUp()
        {
            var platform = new PlatformServices();
            Device.PlatformServices = platform;
            Service = new LaboratoryService();
            Hud = new Hud();
            Dialer = new Dialer();
            ExternalApps = new ExternalApps();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            DependencyService.RegisterSingleton<IZenteLixWS>(Service);
            DependencyService.RegisterSingleton<IHud>(Hud);
            DependencyService.RegisterSingleton<IDialer>(Dialer);
            DependencyService.RegisterSingleton<IExternalApps>(ExternalApps);

            lock (Alerts)
            {
                Alerts.Clear();
                Answers.Clear();
            }
            hooked.Clear();
            top = null;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (page, alert) => ShowAlert(alert));
        }

        /// <summary>
        /// Shows the app as the platform does: its main page now, and every page that comes on
        /// top later.
        /// </summary>
        public static void Attach(Application app)
        {
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    Show(app.MainPage);
            };
            app.ModalPushed += (sender, e) => Show(e.Modal);
            app.ModalPopped += (sender, e) => Show(app.NavigationProxy.ModalStack.LastOrDefault() ?? app.MainPage);
            Show(app.MainPage);
        }

        /// <summary>
        /// The page on top: the last modal page or the main page, inside tabs and navigation.
        /// </summary>
        public static Page Top
        {
            get
            {
                Page page = top;
                while (page is IPageContainer<Page> container && container.CurrentPage != null)
                    page = container.CurrentPage;
                return page;
            }
        }

        static void Show(Page page)
        {
            top?.SendDisappearing();
            top = page;
            Enable(page);
            page.SendAppearing();
        }

        static void Enable(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
                Enable(child);
            if (!hooked.Add(page))
                return;

            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) => Replace(navigation, e.Page);
                navigation.Popped += (sender, e) => Replace(navigation, navigation.CurrentPage, e.Page);
            }
            if (page is TabbedPage tabs)
            {
                Page current = tabs.CurrentPage;
                tabs.CurrentPageChanged += (sender, e) =>
                {
                    Replace(tabs, tabs.CurrentPage, current);
                    current = tabs.CurrentPage;
                };
            }
        }

        /// <summary>
        /// A page inside navigation or tabs comes on top of another.
        /// </summary>
        static void Replace(Page container, Page shown, Page hidden = null)
        {
            Enable(shown);
            if (hidden == null && container is NavigationPage navigation)
                hidden = navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault();
            hidden?.SendDisappearing();
            shown.SendAppearing();
        }

        static void ShowAlert(AlertArguments alert)
        {
            bool answer;
            lock (Alerts)
            {
                Alerts.Add(alert);
                answer = Answers.Count > 0 ? Answers.Dequeue() : alert.Accept != null;
            }
            Console.WriteLine("[alert] {0} | {1} | [{2}] [{3}] → {4}", alert.Title, alert.Message, alert.Accept, alert.Cancel,
                answer ? alert.Accept ?? alert.Cancel : alert.Cancel);
            alert.SetResult(answer);
        }
    }

    /// <summary>
    /// The platform services Xamarin.Forms asks the phone for.
    /// </summary>
    public class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException(uri.ToString());

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => Console.WriteLine("[open] " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(state => { if (!callback()) timer.Dispose(); }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        class PhoneTicker : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }

    /// <summary>
    /// The loading indicator: prints its text and tracks whether it shows.
    /// </summary>
    public class Hud : IHud
    {
        public bool IsShowing { get; private set; }

        public void Show(string message)
        {
            IsShowing = true;
            Console.WriteLine("[loading] " + message);
        }

        public void Hide()
        {
            IsShowing = false;
        }
    }

    /// <summary>
    /// Keeps and prints the numbers dialled.
    /// </summary>
    public class Dialer : IDialer
    {
        public List<string> Dialled { get; } = new List<string>();

        public void Dial(string number)
        {
            Dialled.Add(number);
            Console.WriteLine("[dial] " + number);
        }
    }

    /// <summary>
    /// The PDF viewer and the app store: a PDF is written to a file in the temp folder.
    /// </summary>
    public class ExternalApps : IExternalApps
    {
        /// <summary>
        /// False when no PDF viewer is installed.
        /// </summary>
        public bool ViewerInstalled { get; set; } = true;

        public List<string> OpenedFiles { get; } = new List<string>();

        public List<string> StorePages { get; } = new List<string>();

        public Consts.ExternalAppsResults OpenPDF(byte[] data, out Exception exception)
        {
            exception = null;
            if (!ViewerInstalled)
                return Consts.ExternalAppsResults.NoSuitableExternalApp;
            try
            {
                string path = Path.Combine(Path.GetTempPath(), "zentelix-" + Guid.NewGuid().ToString("N") + ".pdf");
                File.WriteAllBytes(path, data);
                OpenedFiles.Add(path);
                Console.WriteLine("[pdf] " + path);
                return Consts.ExternalAppsResults.OK;
            }
            catch (Exception ex)
            {
                exception = ex;
                return Consts.ExternalAppsResults.Error;
            }
        }

        public void OpenStore(string packageId)
        {
            StorePages.Add(packageId);
            Console.WriteLine("[store] " + packageId);
        }
    }
}
