using ZenteLix.Helpers;
using ZenteLix.Model;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Login : ViewModelBase
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        public Login()
        {
            Model = new Model.Login()
            {
                Icp = Helpers.Settings.PrihlasovaciUdaje_ICP
            };
            
            LoginCmd = new Command((nothing) => LoginAsync());

            SetCSLangCmd = new Command((nothing) => ChangeLanguage(new System.Globalization.CultureInfo("cs-CZ")));
            SetENLangCmd = new Command((nothing) => ChangeLanguage(new System.Globalization.CultureInfo("en-US")));
        }
        
        #region DataBinding
        
        public Model.Login Model { get; set; }

        public string ICPLabel
        {
            get
            {
                return ZenteLix.View.Login.resx_ICP;
            }
        }

        public string PINLabel
        {
            get
            {
                return ZenteLix.View.Login.resx_PIN;
            }
        }

        public string LoginLabel
        {
            get
            {
                return ZenteLix.View.Login.resx_Login;
            }
        }

        #endregion
        
        #region Commands

        public ICommand LoginCmd { get; protected set; }

        public ICommand SetCSLangCmd { get; protected set; }
        
        public ICommand SetENLangCmd { get; protected set; }

        #endregion

        #region Resources

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ZenteLix.ViewModel.Login", typeof(Login).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string resx_DetailChyby
        {
            get
            {
                return ResourceManager.GetString("resx_DetailChyby", resourceCulture);
            }
        }

        public static string resx_IcpJePovinne
        {
            get
            {
                return ResourceManager.GetString("resx_IcpJePovinne", resourceCulture);
            }
        }

        public static string resx_IcpSmiObsahovatPouzeCislice
        {
            get
            {
                return ResourceManager.GetString("resx_IcpSmiObsahovatPouzeCislice", resourceCulture);
            }
        }

        public static string resx_PinJePovinny
        {
            get
            {
                return ResourceManager.GetString("resx_PinJePovinny", resourceCulture);
            }
        }

        public static string resx_PrihlaseniSeNezdarilo
        {
            get
            {
                return ResourceManager.GetString("resx_PrihlaseniSeNezdarilo", resourceCulture);
            }
        }

        public static string resx_PriPrihlaseniDosloKChybe
        {
            get
            {
                return ResourceManager.GetString("resx_PriPrihlaseniDosloKChybe", resourceCulture);
            }
        }

        public static string resx_ProbihaPrihlaseni
        {
            get
            {
                return ResourceManager.GetString("resx_ProbihaPrihlaseni", resourceCulture);
            }
        }

        public static string resx_UcetJeBlokovan
        {
            get
            {
                return ResourceManager.GetString("resx_UcetJeBlokovan", resourceCulture);
            }
        }

        public static string resx_ZadaneIcpNeboPinJsouChybne
        {
            get
            {
                return ResourceManager.GetString("resx_ZadaneIcpNeboPinJsouChybne", resourceCulture);
            }
        }

        #endregion
        
        private async void LoginAsync()
        {
            ShowLoadingProgress(resx_ProbihaPrihlaseni);

            if (string.IsNullOrEmpty(Model.Icp))
            {
                ShowDialog(resx_IcpJePovinne, null);
            }
            else if (string.IsNullOrEmpty(Model.Pin))
            {
                ShowDialog(resx_PinJePovinny, null);
            }
            else
            {
                int intIcp;

                if (!int.TryParse(Model.Icp, out intIcp))
                {
                    ShowDialog(resx_IcpSmiObsahovatPouzeCislice, null);
                }
                else
                {
                    try
                    {
                        await Task.Run(() => App.WSManager.Login(intIcp, Model.Pin));

                        if (Helpers.Settings.PrihlasovaciUdaje_PamatovatICP)
                        {
                            Helpers.Settings.PrihlasovaciUdaje_ICP = Model.Icp;
                        }

                        if (ZenteLix.Helpers.Settings.SouhlasSeSmlouvouEULA) {
                            Xamarin.Forms.Application.Current.MainPage = new View.Main();
                        }
                        else {
                            Xamarin.Forms.Application.Current.MainPage = new View.EULA();
                        }
                    }
                    catch (LoginException lex)
                    {
                        switch (lex.Typ)
                        {
                            case LoginException.ExceptionType.NeplatnePrihlasovaciUdaje:
                                ShowDialog(resx_PrihlaseniSeNezdarilo, resx_ZadaneIcpNeboPinJsouChybne);
                                break;

                            case LoginException.ExceptionType.UcetJeBlokovan:
                                ShowDialog(resx_PrihlaseniSeNezdarilo, resx_UcetJeBlokovan);
                                break;

                            case LoginException.ExceptionType.NespecifikovanaChyba:
                                ShowDialog(resx_PriPrihlaseniDosloKChybe, string.Format(resx_DetailChyby, lex.Message));
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowDialog(resx_PriPrihlaseniDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
                    }
                }
            }

            HideLoadingProgress();
        }

        private void ChangeLanguage(CultureInfo culture)
        {
            App.LocalizationMan.SetLanguage(culture);
            
            OnPropertyChanged(null);
        }
    }
}
