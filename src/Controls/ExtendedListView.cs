/*
 * A ListView that turns a tap on a row into a call of a bindable command, so a view model can
 * react to taps without handling the ItemTapped event.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.Controls
{
    /// <summary>
    /// A list view that runs ItemClickCommand with the tapped item.
    /// </summary>
    public class ExtendedListView : ListView
    {
        public static readonly BindableProperty ItemClickCommandProperty =
            BindableProperty.Create(nameof(ItemClickCommand), typeof(ICommand), typeof(ExtendedListView));

        public ExtendedListView()
        {
            ItemTapped += (sender, e) =>
            {
                if (e.Item != null && ItemClickCommand != null && ItemClickCommand.CanExecute(e.Item))
                {
                    ItemClickCommand.Execute(e.Item);
                }
                // The selection is cleared after every tap, whether or not the command ran, so no
                // row stays shown as selected.
                SelectedItem = null;
            };
        }

        public ICommand ItemClickCommand
        {
            get { return (ICommand)GetValue(ItemClickCommandProperty); }
            set { SetValue(ItemClickCommandProperty, value); }
        }
    }
}
