using System;
using System.Linq;
using Xamarin.Forms;

namespace ZenteLix.Phone
{
    /// <summary>
    /// The start: does the phone's part, starts the app and prints its first screen.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Phone.SetUp();
            var app = new App();
            Phone.Attach(app);
            app.SendStart();

            Print(Phone.Top);
        }

        /// <summary>
        /// The texts of a page: its title, labels, entries and buttons.
        /// </summary>
        public static void Print(Element element)
        {
            switch (element)
            {
                case Page page when !string.IsNullOrEmpty(page.Title): Console.WriteLine("== " + page.Title); break;
                case Label label: Console.WriteLine(label.Text); break;
                case Entry entry: Console.WriteLine("[ " + entry.Text + " ]"); break;
                case Button button: Console.WriteLine("(" + button.Text + ")"); break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Print(child);
        }
    }
}
