/*
 * Pickup intro page: when its view model raises OrderCollection, it opens the pickup order page
 * modally.
 */
namespace ZenteLix.View
{
    public partial class Collection_Intro : ViewBase
    {
        public Collection_Intro()
        {
            InitializeComponent();
            BindingContext = new ViewModel.Collection_Intro();
            Init();

            ((ViewModel.Collection_Intro)BindingContext).OrderCollection += (sender, e) => { this.Navigation.PushModalAsync(new Collection()); };
        }
    }
}
