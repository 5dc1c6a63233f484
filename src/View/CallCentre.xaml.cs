/*
 * Call centre page: it shows the view model's details and, after the user confirms, asks the
 * platform dialer to call the number.
 */
using System;
using Xamarin.Forms;

namespace ZenteLix.View
{
    public partial class CallCentre : ViewBase
    {
        public CallCentre()
        {
            InitializeComponent();
            BindingContext = new ViewModel.CallCentre();
            Init();
        }

        private async void OnVolatClicked(object sender, EventArgs e)
        {
            var viewModel = (ViewModel.CallCentre)BindingContext;
            if (await DisplayAlert(ViewModel.CallCentre.resx_VolatCallCentrum, viewModel.Telefon, ViewModel.CallCentre.resx_Volat, ViewModel.CallCentre.resx_Storno))
            {
                // If no platform registered a dialer, the ?. turns the confirmed call into a
                // silent no-op.
                DependencyService.Get<IDialer>()?.Dial(viewModel.Telefon);
            }
        }
    }
}
