/*
 * Order list page: it opens an order's detail on the navigation stack and, on request, confirms
 * and dials the call centre number from the login configuration.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using ZenteLix.Model;

namespace ZenteLix.View
{
    public partial class Orders : ViewBase
    {
        public Orders(List<Zadanka> zadanky)
        {
            InitializeComponent();
            BindingContext = new ViewModel.Orders(zadanky);
            Init();

            ((ViewModel.Orders)BindingContext).ShowOrderDetail += (sender, e) => { this.Navigation.PushAsync(new Order(e.ZadankaSVysledky)); };
            ((ViewModel.Orders)BindingContext).DialCallCentre += (sender, e) => DialCallCentre();
        }

        private async void DialCallCentre()
        {
            if (await DisplayAlert(Order.resx_VolatCallCentrumDotaz, null, Order.resx_Volat, Order.resx_Storno))
            {
                // The number is read from App.Konfigurace, which login fills. If no dialer service
                // is registered, the call is skipped.
                DependencyService.Get<IDialer>()?.Dial(App.Konfigurace.CallCentrum_TelefonniCislo);
            }
        }
    }
}
