using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Input;

using Xamarin.Forms;

using ZenteLix.Helpers;


namespace ZenteLix.ViewModel
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public class Settings: ViewModelBase
    {
        public Settings()
        {
            FormatyVysledku = new Dictionary<string, string>();
            FormatyVysledku.Add(((int)Consts.TypesOfFileWithResult.Dasta).ToString(), resx_DastaPdf);
            FormatyVysledku.Add(((int)Consts.TypesOfFileWithResult.Pdf  ).ToString(), resx_Pdf);
            FormatyVysledku.Add(((int)Consts.TypesOfFileWithResult.Ocs  ).ToString(), resx_Dasta);

            Obdobi = Consts.SearchingPeriods;


            SelectFormatVysledkuCmd = new Command(
                (nothing) =>
                {
                    SelectComboValue(this, new SelectComboValueEventArgs(FormatyVysledku, resx_ZvolteFormatVysledku, Consts.SettingsParams.FormatVysledku));
                }
                );


            SelectObdobiCmd = new Command(
                (nothing) =>
                {
                    SelectComboValue(this, new SelectComboValueEventArgs(Obdobi, resx_ZvolteObdobi, Consts.SettingsParams.Obdobi));
                }
                );


            Helpers.Settings.SettingHasChanged += (sender, e) =>
            {
                OnPropertyChanged(null);
            };
        }


        #region Resources

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ZenteLix.ViewModel.Settings", typeof(Settings).GetTypeInfo().Assembly);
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

        public static string resx_Dasta {
            get { return ResourceManager.GetString("resx_Dasta", resourceCulture); }
        }

        public static string resx_DastaPdf {
            get { return ResourceManager.GetString("resx_DastaPdf", resourceCulture); }
        }

        public static string resx_Pdf {
            get { return ResourceManager.GetString("resx_Pdf", resourceCulture); }
        }

        public static string resx_ZvolteFormatVysledku {
            get { return ResourceManager.GetString("resx_ZvolteFormatVysledku", resourceCulture); }
        }

        public static string resx_ZvolteObdobi {
            get { return ResourceManager.GetString("resx_ZvolteObdobi", resourceCulture); }
        }

        #endregion Resources


        #region Event Handlers

        public delegate void SelectComboValueEventHandler(object sender, SelectComboValueEventArgs e);

        public event SelectComboValueEventHandler SelectComboValue;

        #endregion Event Handlers


        #region Properties

        public ICommand SelectFormatVysledkuCmd { get; protected set; }

        public ICommand SelectObdobiCmd         { get; protected set; }


        public Dictionary<string, string> FormatyVysledku { get; set; }

        public Dictionary<string, string> Obdobi          { get; set; }


        public string PrihlasovaciUdaje_ICP {
            get { return Helpers.Settings.PrihlasovaciUdaje_ICP; }
            set { Helpers.Settings.PrihlasovaciUdaje_ICP = value; }
        }

        public bool PrihlasovaciUdaje_PamatovatICP {
            get { return Helpers.Settings.PrihlasovaciUdaje_PamatovatICP; }
            set { Helpers.Settings.PrihlasovaciUdaje_PamatovatICP = value; }
        }


        public string FormatVysledku_Popis {
            get { return FormatyVysledku[Helpers.Settings.FormatVysledku]; }
        }

        public string Obdobi_Popis {
            get { return Obdobi[Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu]; }
        }

        #endregion Properties
    }
}
