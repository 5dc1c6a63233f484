/*
 * Builds a view model from the given order-and-results data, then handles its two events: one asks
 * the user to confirm calling the call centre, the other opens a laboratory result page.
 */
using System;
using ZenteLix.Model;
using ZenteLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenteLix.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Order : ViewBase
    {
		public Order(ZadankaSVysledky zadankaSVysledky)
		{
			InitializeComponent();

		    BindingContext = new ViewModel.Order(zadankaSVysledky);

            Init();

		    ((ViewModel.Order) BindingContext).DialCallCentre += (sender, e) => DialCallCentre();
            ((ViewModel.Order)BindingContext).ShowLaboratoryResultDetail += (sender, e) => Navigation.PushAsync(new LaboratoryResult(e.Detail.ResultType, e.Detail.Obsah));
        }

	    private async void DialCallCentre()
	    {
	        // Only tapping the resx_Volat button returns true; a null message shows just the
	        // title.
	        if (await DisplayAlert(resx_VolatCallCentrumDotaz, null, resx_Volat, resx_Storno))
	        {
	            var dialer = DependencyService.Get<IDialer>();
	            // With no registered IDialer on this platform, the result is null and no call is
	            // placed.
	            dialer?.Dial(App.Konfigurace.CallCentrum_TelefonniCislo);
	        }
	    }
	}
}
