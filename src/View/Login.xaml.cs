using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace ZenteLix.View
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public partial class Login : ViewBase
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        public Login()
        {
            InitializeComponent();
            BindingContext = new ViewModel.Login();
            Init();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    var manager = new global::System.Resources.ResourceManager("ZenteLix.View.Login", typeof(Login).GetTypeInfo().Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string resx_ICP
        {
            get { return ResourceManager.GetString("resx_ICP", resourceCulture); }
        }

        public static string resx_Login
        {
            get { return ResourceManager.GetString("resx_Login", resourceCulture); }
        }

        public static string resx_PIN
        {
            get { return ResourceManager.GetString("resx_PIN", resourceCulture); }
        }
    }
}
