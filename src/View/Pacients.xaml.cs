using System.Collections.Generic;
using ZenteLix.Model;

namespace ZenteLix.View
{
    public partial class Pacients : ViewBase
    {
        /// <summary>
        /// The chosen patient's insured number goes back to the search, which searches again in
        /// the same kind (orders or results).
        /// </summary>
        public Pacients(List<VolbaPacienta> pacienti, bool isCalledFromOrders, ViewModel.Search search)
        {
            InitializeComponent();
            BindingContext = new ViewModel.Pacients(pacienti);
            Init();

            ((ViewModel.Pacients)BindingContext).SelectAndReturnPacient += async (sender, e) =>
            {
                await this.Navigation.PopAsync();
                search.SearchAgain(e.CisloPojistence, isCalledFromOrders);
            };
        }
    }
}
