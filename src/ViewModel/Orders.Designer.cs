namespace ZenteLix.ViewModel
{
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Orders {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenteLix.ViewModel.Orders", typeof(Orders).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string resx_AplikaceBylaZDuvoduNecinnostiOdhlasena {
            get {
                return ResourceManager.GetString("resx_AplikaceBylaZDuvoduNecinnostiOdhlasena", resourceCulture);
            }
        }

        public static string resx_ByloNalezenoViceZadanekSUvedenymIdentifikatorem
        {
            get
            {
                return ResourceManager.GetString("resx_ByloNalezenoViceZadanekSUvedenymIdentifikatorem", resourceCulture);
            }
        }

        public static string resx_DetailChyby {
            get {
                return ResourceManager.GetString("resx_DetailChyby", resourceCulture);
            }
        }
        
        public static string resx_NacitamDetail {
            get {
                return ResourceManager.GetString("resx_NacitamDetail", resourceCulture);
            }
        }

        public static string resx_NeznamyFormatVysledku
        {
            get
            {
                return ResourceManager.GetString("resx_NeznamyFormatVysledku", resourceCulture);
            }
        }

        public static string resx_Odhlaseno {
            get {
                return ResourceManager.GetString("resx_Odhlaseno", resourceCulture);
            }
        }

        public static string resx_PriNacitaniDetailuZadankyDosloKChybe
        {
            get
            {
                return ResourceManager.GetString("resx_PriNacitaniDetailuZadankyDosloKChybe", resourceCulture);
            }
        }

        public static string resx_ZadankaSUvedenymIdentifikatoremNeexistuje {
            get {
                return ResourceManager.GetString("resx_ZadankaSUvedenymIdentifikatoremNeexistuje", resourceCulture);
            }
        }
    }
}
