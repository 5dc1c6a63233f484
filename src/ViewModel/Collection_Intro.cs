/*
 * Exposes one bindable command whose execution raises OrderCollection, with this view model as
 * sender and null event arguments, so subscribers decide what follows.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    public class Collection_Intro : ViewModelBase
    {
        /// <summary>
        /// Raised once per execution of OrderCollectionCmd.
        /// </summary>
        public event EventHandler OrderCollection;
        
        public Collection_Intro()
        {
            OrderCollectionCmd = new Command((nothing) => this.OrderCollection(this, null));
        }

        #region Commands

        public ICommand OrderCollectionCmd { get; protected set; }

        #endregion
    }
}
