using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace ZenteLix.View
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	public partial class Order
	{
	    private static global::System.Resources.ResourceManager resourceMan;

	    private static global::System.Globalization.CultureInfo resourceCulture;

	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public static global::System.Resources.ResourceManager ResourceManager
	    {
	        get
	        {
	            if (ReferenceEquals(resourceMan, null))
	            {
	                var manager = new global::System.Resources.ResourceManager("ZenteLix.View.Order", typeof(Order).GetTypeInfo().Assembly);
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

	    public static string resx_CastecneZvalidovano
	    {
	        get { return ResourceManager.GetString("resx_CastecneZvalidovano", resourceCulture); }
	    }

	    public static string resx_DostupneVysledky
	    {
	        get { return ResourceManager.GetString("resx_DostupneVysledky", resourceCulture); }
	    }

	    public static string resx_FormatDASTA
	    {
	        get { return ResourceManager.GetString("resx_FormatDASTA", resourceCulture); }
	    }

	    public static string resx_FormatPDF
	    {
	        get { return ResourceManager.GetString("resx_FormatPDF", resourceCulture); }
	    }

	    public static string resx_NaCeste
	    {
	        get { return ResourceManager.GetString("resx_NaCeste", resourceCulture); }
	    }

	    public static string resx_PrijatoLaboratori
	    {
	        get { return ResourceManager.GetString("resx_PrijatoLaboratori", resourceCulture); }
	    }

	    public static string resx_ProbihaAnalyza
	    {
	        get { return ResourceManager.GetString("resx_ProbihaAnalyza", resourceCulture); }
	    }

	    public static string resx_Storno
	    {
	        get { return ResourceManager.GetString("resx_Storno", resourceCulture); }
	    }

	    public static string resx_Titulek
	    {
	        get { return ResourceManager.GetString("resx_Titulek", resourceCulture); }
	    }

	    public static string resx_Volat
	    {
	        get { return ResourceManager.GetString("resx_Volat", resourceCulture); }
	    }

	    public static string resx_VolatCallCentrum
	    {
	        get { return ResourceManager.GetString("resx_VolatCallCentrum", resourceCulture); }
	    }

	    public static string resx_VolatCallCentrumDotaz
	    {
	        get { return ResourceManager.GetString("resx_VolatCallCentrumDotaz", resourceCulture); }
	    }

	    public static string resx_ZvalidovanoHotovo
	    {
	        get { return ResourceManager.GetString("resx_ZvalidovanoHotovo", resourceCulture); }
	    }
    }
}
