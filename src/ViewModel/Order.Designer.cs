namespace ZenteLix.ViewModel
{
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Order {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenteLix.ViewModel.Order", typeof(Order).GetTypeInfo().Assembly);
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
        
        public static string resx_DetailChyby {
            get {
                return ResourceManager.GetString("resx_DetailChyby", resourceCulture);
            }
        }
        
        public static string resx_NacitamVysledek {
            get {
                return ResourceManager.GetString("resx_NacitamVysledek", resourceCulture);
            }
        }
        
        public static string resx_Nainstalovat {
            get {
                return ResourceManager.GetString("resx_Nainstalovat", resourceCulture);
            }
        }
        
        public static string resx_NeniNainstalovanaZadnaAplikace {
            get {
                return ResourceManager.GetString("resx_NeniNainstalovanaZadnaAplikace", resourceCulture);
            }
        }
        
        public static string resx_Odhlaseno {
            get {
                return ResourceManager.GetString("resx_Odhlaseno", resourceCulture);
            }
        }
        
        public static string resx_PDFNelzeZobrazit {
            get {
                return ResourceManager.GetString("resx_PDFNelzeZobrazit", resourceCulture);
            }
        }
        
        public static string resx_PriNacitaniDetailuVysledkuDosloKChybe {
            get {
                return ResourceManager.GetString("resx_PriNacitaniDetailuVysledkuDosloKChybe", resourceCulture);
            }
        }
        
        public static string resx_PriZobrazovaniPDFDosloKChybe {
            get {
                return ResourceManager.GetString("resx_PriZobrazovaniPDFDosloKChybe", resourceCulture);
            }
        }
        
        public static string resx_Storno {
            get {
                return ResourceManager.GetString("resx_Storno", resourceCulture);
            }
        }
        
        public static string resx_VysledekSUvedenymIdentifikatoremNeexistuje {
            get {
                return ResourceManager.GetString("resx_VysledekSUvedenymIdentifikatoremNeexistuje", resourceCulture);
            }
        }
    }
}
