/*
 * Result list page: when the view model delivers a fetched result document, it pushes a
 * LaboratoryResult page with the document's type and bytes.
 */
using System.Collections.Generic;
using ZenteLix.Model;

namespace ZenteLix.View
{
    public partial class Results : ViewBase
    {
        public Results(List<VysledekRozsireny> vysledky)
        {
            InitializeComponent();
            BindingContext = new ViewModel.Results(vysledky);
            Init();

            ((ViewModel.Results)BindingContext).ShowLaboratoryResultDetail += (sender, e) => { this.Navigation.PushAsync(new LaboratoryResult(e.Detail.ResultType, e.Detail.Obsah)); };
        }
    }
}
