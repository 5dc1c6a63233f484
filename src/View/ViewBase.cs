using Xamarin.Forms;
using ZenteLix.ViewModel;

namespace ZenteLix.View
{
    /// <summary>
    /// A page on a ViewModelBase: shows the view model's dialogs and hands back yes/no answers.
    /// </summary>
    public class ViewBase : ContentPage
    {
        /// <summary>
        /// Call after BindingContext holds the view model.
        /// </summary>
        protected void Init()
        {
            var viewModel = (ViewModelBase)BindingContext;

            viewModel.RaiseDialog += (sender, e) =>
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert(e.Title, e.Description, "OK"));
            };

            viewModel.RaiseYesNoDialog += (sender, e) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    bool result = await DisplayAlert(e.Title, e.Description, e.YesButtonTitle, e.NoButtonTitle);
                    viewModel.SendYesNoDialogResult(result);
                });
            };
        }
    }
}
