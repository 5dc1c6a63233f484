/*
 * Search page: it routes the view model's outcomes to new pages, either a patient choice or the
 * orders or results found.
 */
namespace ZenteLix.View
{
    public partial class Search : ViewBase
    {
        public Search()
        {
            InitializeComponent();
            BindingContext = new ViewModel.Search();
            Init();

            var viewModel = (ViewModel.Search)BindingContext;
            // The view model itself is passed on, so the patient page can make it search again
            // with the chosen patient.
            viewModel.ShowPacients += (sender, e) => { this.Navigation.PushAsync(new Pacients(e.Pacienti, e.IsCalledFromOrders, viewModel)); };
            viewModel.ShowOrders += (sender, e) => { this.Navigation.PushAsync(new Orders(e.Zadanky)); };
            viewModel.ShowResults += (sender, e) => { this.Navigation.PushAsync(new Results(e.Vysledky)); };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The search period may have been changed in the settings tab meanwhile.
            ((ViewModel.Search)BindingContext).Notify("SearchPeriod");
        }
    }
}
