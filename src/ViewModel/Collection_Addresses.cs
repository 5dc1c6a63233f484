/*
 * Shows a list of collection addresses and turns the chosen item into an event that carries only
 * its id. The command built in the constructor passes the bound item to SelectItem, which raises
 * SelectAndReturnAddressValue.
 */
using ZenteLix.Model;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    public class Collection_Addresses : ViewModelBase
    {
        #region Events

        public delegate void SelectAndReturnAddressValueEventHandler(object sender, SelectAndReturnAddressValueEventArgs e);
        public event SelectAndReturnAddressValueEventHandler SelectAndReturnAddressValue;

        #endregion

        #region Constructors

        public Collection_Addresses(List<SvozAdresa> items)
        {
            Items = items;
            SelectItemCmd = new Command<SvozAdresa>(item => SelectItem(item));
        }

        #endregion

        #region Properties

        public List<SvozAdresa> Items { get; set; }
        public ICommand SelectItemCmd { get; protected set; }

        #endregion

        #region Event methods

        private void SelectItem(SvozAdresa item)
        {
            // The event is invoked without a null check, so a handler must be attached before the
            // command runs.
            SelectAndReturnAddressValue(this, new SelectAndReturnAddressValueEventArgs(item.Id));
        }

        #endregion
    }
}
