using Xamarin.Forms;

namespace ZenteLix.Controls
{
    /// <summary>
    /// A navigation page whose root page shows the navigation bar or not.
    /// </summary>
    public class ExtendedNavigationPage : NavigationPage
    {
        public ExtendedNavigationPage(Page root, bool hasNavigationBar) : base(root)
        {
            SetHasNavigationBar(root, hasNavigationBar);
        }
    }
}
