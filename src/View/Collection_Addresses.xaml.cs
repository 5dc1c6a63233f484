using System.Collections.Generic;
using ZenteLix.Model;

namespace ZenteLix.View
{
    public partial class Collection_Addresses : ViewBase
    {
        /// <summary>
        /// The chosen address goes back to the pickup page's view model, which selects it when
        /// that page appears again.
        /// </summary>
        public Collection_Addresses(List<SvozAdresa> items, ViewModel.Collection collection)
        {
            InitializeComponent();
            BindingContext = new ViewModel.Collection_Addresses(items);
            Init();

            ((ViewModel.Collection_Addresses)BindingContext).SelectAndReturnAddressValue += (sender, e) =>
            {
                collection.SetSelectedAddressId(e.Id);
                this.Navigation.PopModalAsync();
            };
        }
    }
}
