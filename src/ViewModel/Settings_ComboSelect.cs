/*
 * Backs a picker page that shows a titled dictionary of options and reports the chosen key. The
 * constructor wires SelectItemCmd to SelectItem. SelectItem raises SelectAndReturn with the
 * entry's key, and the display value is not passed on.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    public class Settings_ComboSelect : ViewModelBase
    {
        #region Events

        public delegate void SelectAndReturnEventHandler(object sender, SelectAndReturnEventArgs e);
        public event SelectAndReturnEventHandler SelectAndReturn;

        #endregion

        #region Constructors

        public Settings_ComboSelect(Dictionary<string, string> items, string title)
        {
            this.Items = items;
            this.Title = title;
            SelectItemCmd = new Command<KeyValuePair<string, string>>(item => SelectItem(item));
        }

        #endregion

        #region Properties

        public string Title { get; set; }
        public Dictionary<string, string> Items { get; set; }
        public ICommand SelectItemCmd { get; protected set; }

        #endregion

        #region Event methods

        private void SelectItem(KeyValuePair<string, string> item)
        {
            // The event is invoked without a null check, so a handler has to be subscribed before
            // any item is selected.
            SelectAndReturn(this, new SelectAndReturnEventArgs(item.Key));
        }

        #endregion
    }
}
