using Xamarin.Forms;

namespace ZenteLix
{
    /// <summary>
    /// The application: the web-service manager, the configuration from the login and the
    /// language switch, shared by every page.
    /// </summary>
    public class App : Application
    {
        public static ZenteLixWSManager WSManager { get; private set; }

        /// <summary>
        /// Set by ZenteLixWSManager.Login after a successful login.
        /// </summary>
        public static Model.Konfigurace Konfigurace { get; set; }

        public static Helpers.LocalizationManager LocalizationMan { get; private set; }

        public App()
        {
            // The platform project registers the client of the laboratory's web service.
            WSManager = new ZenteLixWSManager(DependencyService.Get<IZenteLixWS>());
            LocalizationMan = new Helpers.LocalizationManager();

            MainPage = new View.Login();
        }
    }
}
