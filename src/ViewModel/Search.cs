using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using ZenteLix.Helpers;
using ZenteLix.Model;
using ZenteLix.ViewModel.DTO;
using ZenteLix.View;


namespace ZenteLix.ViewModel
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public class Search: ViewModelBase
    {
        public Search()
        {
            Model = new Model.Search();

            SearchOrdersCmd = new Command(
                (nothing) => SearchOrdersAsync()
                );

            SearchResultsCmd = new Command(
                (nothing) => SearchResultsAsync()
                );

            SettingsCmd = new Command(
                (nothing) =>
                {
                    TabbedPage mp = (TabbedPage)App.Current.MainPage;

                    mp.CurrentPage = mp.Children.OfType<View.Settings>().First();
                }
                );
        }


        #region Resources

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ZenteLix.ViewModel.Search", typeof(Search).GetTypeInfo().Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string resx_AplikaceBylaZDuvoduNecinnostiOdhlasena {
            get { return ResourceManager.GetString("resx_AplikaceBylaZDuvoduNecinnostiOdhlasena", resourceCulture); }
        }

        public static string resx_DetailChyby {
            get { return ResourceManager.GetString("resx_DetailChyby", resourceCulture); }
        }

        public static string resx_NacitamVysledky {
            get { return ResourceManager.GetString("resx_NacitamVysledky", resourceCulture); }
        }

        public static string resx_NacitamZadanky {
            get { return ResourceManager.GetString("resx_NacitamZadanky", resourceCulture); }
        }

        public static string resx_NebylaNalezenaZadnaOdpovidajiciZadanka {
            get { return ResourceManager.GetString("resx_NebylaNalezenaZadnaOdpovidajiciZadanka", resourceCulture); }
        }

        public static string resx_NebylVracenZadnyVysledek {
            get { return ResourceManager.GetString("resx_NebylVracenZadnyVysledek", resourceCulture); }
        }

        public static string resx_Odhlaseno {
            get { return ResourceManager.GetString("resx_Odhlaseno", resourceCulture); }
        }

        public static string resx_PriNacitaniSeznamZadanekDosloKChybe {
            get { return ResourceManager.GetString("resx_PriNacitaniSeznamZadanekDosloKChybe", resourceCulture); }
        }

        public static string resx_ZadejteRodnecisloNeboPrijmeni {
            get { return ResourceManager.GetString("resx_ZadejteRodnecisloNeboPrijmeni", resourceCulture); }
        }

        #endregion Resources


        #region Event Handlers

        public delegate void PacientsEventHandler(object sender, PacientsEventArgs e);

        public event PacientsEventHandler ShowPacients;

        public delegate void OrdersEventHandler(object sender, OrdersEventArgs e);

        public event OrdersEventHandler ShowOrders;

        public delegate void ResultsEventHandler(object sender, ResultsEventArgs e);

        public event ResultsEventHandler ShowResults;

        #endregion Event Handlers


        #region Properties

        public Model.Search Model          { get; set; }

        public ICommand     SearchOrdersCmd { get; protected set; }

        public ICommand     SearchResultsCmd { get; protected set; }

        public ICommand     SettingsCmd     { get; protected set; }


        public string SearchPeriod {
            get { return Consts.SearchingPeriods[Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu]; }
        }

        #endregion


        #region Methods

        public void SearchAgain(string identifierOrSurname, bool isCalledFromOrders)
        {
            Model.IdentifierOrSurname = identifierOrSurname;

            if (isCalledFromOrders)
            {
                SearchOrdersAsync();
            }
            else
            {
                SearchResultsAsync();
            }
        }


        async void SearchOrdersAsync()
        {
            ShowLoadingProgress(resx_NacitamZadanky);

            if (string.IsNullOrEmpty(Model.IdentifierOrSurname))
            {
                ShowDialog(resx_ZadejteRodnecisloNeboPrijmeni);
            }
            else try
            {
                DateTime hledatOd = DateTime.Now.Date.AddMonths(-6);

                try
                {
                    hledatOd = DateTime.Now.Date.AddMonths(int.Parse(Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu) * -1);
                }
                catch
                {
                    // Pokud nejde v nastavení číslo, použijeme default.
                }

                SeznamZadanek seznam = await Task.Run(() => App.WSManager.VratSeznamZadanek(Model.IdentifierOrSurname, hledatOd));

                if (seznam.NalezenoVicePacientu)
                {
                    ShowPacients(this, new PacientsEventArgs(seznam.Pacienti, true));
                }
                else
                {
                    ShowOrders(this, new OrdersEventArgs(seznam.Zadanky));
                }
            }
            catch (SearchException ex)
            {
                switch (ex.Typ)
                {
                    case SearchException.ExceptionType.ChybiVstupniArgumentRodneCisloPrijmeni:
                        ShowDialog(resx_ZadejteRodnecisloNeboPrijmeni);
                        break;

                    case SearchException.ExceptionType.Neautentizovano:
                        ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);

                        App.Current.MainPage = new View.Login();
                        break;

                    case SearchException.ExceptionType.NebylVracenZadnyVysledek:
                        ShowDialog(resx_NebylVracenZadnyVysledek);
                        break;

                    case SearchException.ExceptionType.NespecifikovanaChyba:
                        ShowDialog(resx_PriNacitaniSeznamZadanekDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowDialog(resx_PriNacitaniSeznamZadanekDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
            }

            HideLoadingProgress();
        }


        async void SearchResultsAsync()
        {
            ShowLoadingProgress(resx_NacitamVysledky);

            if (string.IsNullOrEmpty(Model.IdentifierOrSurname))
            {
                ShowDialog(resx_ZadejteRodnecisloNeboPrijmeni);
            }
            else try
            {
                DateTime hledatOd = DateTime.Now.Date.AddMonths(-6);

                try
                {
                    hledatOd = DateTime.Now.Date.AddMonths(int.Parse(Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu) * -1);
                }
                catch
                {
                    // Pokud nejde v nastavení číslo, použijeme default.
                }

                SeznamVysledku seznam = await Task.Run(() => App.WSManager.VratSeznamVysledku(Model.IdentifierOrSurname, hledatOd));

                if (seznam.NalezenoVicePacientu)
                {
                    ShowPacients(this, new PacientsEventArgs(seznam.Pacienti, false));
                }
                else
                {
                    ShowResults(this, new ResultsEventArgs(seznam.Vysledky));
                }
            }
            catch (SearchException ex)
            {
                switch (ex.Typ)
                {
                    case SearchException.ExceptionType.ChybiVstupniArgumentRodneCisloPrijmeni:
                        ShowDialog(resx_ZadejteRodnecisloNeboPrijmeni);
                        break;

                    case SearchException.ExceptionType.Neautentizovano:
                        ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);

                        App.Current.MainPage = new View.Login();
                        break;

                    case SearchException.ExceptionType.NebylVracenZadnyVysledek:
                        ShowDialog(resx_NebylVracenZadnyVysledek);
                        break;

                    case SearchException.ExceptionType.NespecifikovanaChyba:
                        ShowDialog(resx_PriNacitaniSeznamZadanekDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowDialog(resx_PriNacitaniSeznamZadanekDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
            }

            HideLoadingProgress();
        }

        #endregion Methods
    }
}
