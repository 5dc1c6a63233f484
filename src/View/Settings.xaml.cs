/*
 * Settings page: each combo choice raised by the view model opens a modal picker with the items,
 * the title and the setting to change.
 */
namespace ZenteLix.View
{
    public partial class Settings : ViewBase
    {
        public Settings()
        {
            InitializeComponent();
            BindingContext = new ViewModel.Settings();
            Init();

            ((ViewModel.Settings)BindingContext).SelectComboValue += (sender, e) => { this.Navigation.PushModalAsync(new Settings_ComboSelect(e.Items, e.Title, e.SettingsParam)); };
        }
    }
}
