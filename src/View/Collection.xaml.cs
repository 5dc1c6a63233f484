using Xamarin.Forms;

namespace ZenteLix.View{
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

    
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode()]
public partial class Collection : ViewBase {

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

		public Collection ()
		{
			InitializeComponent ();
            BindingContext = new ViewModel.Collection();
            Init();

            ((ViewModel.Collection)BindingContext).SelectAddressValue += (sender, e) => { this.Navigation.PushModalAsync(new Collection_Addresses(e.Items, (ViewModel.Collection)BindingContext)); };
            ((ViewModel.Collection)BindingContext).Cancel += (sender, e) => { this.Navigation.PopModalAsync(); };
		}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenteLix.View.Collection", typeof(Collection).GetTypeInfo().Assembly);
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
        
        public static string resx_Cislo {
            get {
                return ResourceManager.GetString("resx_Cislo", resourceCulture);
            }
        }
        
        public static string resx_Obec {
            get {
                return ResourceManager.GetString("resx_Obec", resourceCulture);
            }
        }
        
        public static string resx_Objednat {
            get {
                return ResourceManager.GetString("resx_Objednat", resourceCulture);
            }
        }
        
        public static string resx_ObjednavkaMimoradnehoSvozu {
            get {
                return ResourceManager.GetString("resx_ObjednavkaMimoradnehoSvozu", resourceCulture);
            }
        }
        
        public static string resx_Poznamka {
            get {
                return ResourceManager.GetString("resx_Poznamka", resourceCulture);
            }
        }
        
        public static string resx_Psc {
            get {
                return ResourceManager.GetString("resx_Psc", resourceCulture);
            }
        }
        
        public static string resx_Storno {
            get {
                return ResourceManager.GetString("resx_Storno", resourceCulture);
            }
        }
        
        public static string resx_Ulice {
            get {
                return ResourceManager.GetString("resx_Ulice", resourceCulture);
            }
        }
        
        public static string resx_VyzvednoutNaAdrese {
            get {
                return ResourceManager.GetString("resx_VyzvednoutNaAdrese", resourceCulture);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ViewModel.Collection)BindingContext).LoadAdresses();
        }
}
}
