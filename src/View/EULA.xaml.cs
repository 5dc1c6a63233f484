/*
 * Licence page whose view model decides the next screen. It replaces the whole MainPage with Main
 * or with Login, so no back navigation returns here.
 */
using Xamarin.Forms;

namespace ZenteLix.View
{
    public partial class EULA : ViewBase
    {
        public EULA()
        {
            InitializeComponent();
            BindingContext = new ViewModel.EULA();
            Init();

            ((ViewModel.EULA)BindingContext).ShowMainPage += (sender, e) => { Application.Current.MainPage = new Main(); };
            ((ViewModel.EULA)BindingContext).ShowLoginPage += (sender, e) => { Application.Current.MainPage = new Login(); };
        }
    }
}
