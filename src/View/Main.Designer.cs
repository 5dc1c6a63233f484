using System.Reflection;
using Xamarin.Forms;

namespace ZenteLix.View
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Main : global::Xamarin.Forms.TabbedPage 
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        public Main()

        {
            Children.Add(new ZenteLix.Controls.ExtendedNavigationPage(new View.Search() { Title = resx_Hledani }, false) { Title = resx_Hledani, Icon = new FileImageSource() { File = "ico_hledat.png" } });
            Children.Add(new View.Collection_Intro() { Title = resx_Svoz, Icon = new FileImageSource() { File = "ico_svoz.png" } });
            Children.Add(new View.CallCentre() { Title = resx_VolatLaborator, Icon = new FileImageSource() { File = "ico_call_centrum.png" } });
            Children.Add(new View.Settings() { Title = resx_Nastaveni, Icon = new FileImageSource() { File = "ico_nastaveni.png" } });
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenteLix.View.Main", typeof(Main).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hledat.
        /// </summary>
        public static string resx_Hledani {
            get {
                return ResourceManager.GetString("resx_Hledani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nastavení.
        /// </summary>
        public static string resx_Nastaveni {
            get {
                return ResourceManager.GetString("resx_Nastaveni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Svoz.
        /// </summary>
        public static string resx_Svoz {
            get {
                return ResourceManager.GetString("resx_Svoz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volat labor.
        /// </summary>
        public static string resx_VolatLaborator {
            get {
                return ResourceManager.GetString("resx_VolatLaborator", resourceCulture);
            }
        }
    }
}
