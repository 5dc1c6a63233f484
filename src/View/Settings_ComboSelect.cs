/*
 * Modal page listing key/value choices through its view model; when one is picked, it closes
 * itself and stores the selected value in the setting chosen by the constructor's parameter.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Plugin.Settings.Abstractions;

namespace ZenteLix.View
{
    public partial class Settings_ComboSelect : ViewBase
    {
		Consts.SettingsParams _settingsParam;
        public Settings_ComboSelect(Dictionary<string,string> items,string title, Consts.SettingsParams settingsParam)
        {
			_settingsParam = settingsParam;
            InitializeComponent();
            BindingContext = new ViewModel.Settings_ComboSelect(items,title);
			Init();


			((ViewModel.Settings_ComboSelect) BindingContext).SelectAndReturn += (sender, e) =>
			{			   
				this.Navigation.PopModalAsync();

				// Only these two parameter values store anything; any other value closes the page
				// without changing settings.
				if (_settingsParam == Consts.SettingsParams.FormatVysledku)
				{
					Helpers.Settings.FormatVysledku = e.SelectedValue;
				} else {
					if (_settingsParam == Consts.SettingsParams.Obdobi) {
						Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu = e.SelectedValue;
					}
				}
			};
        }
    }
}
