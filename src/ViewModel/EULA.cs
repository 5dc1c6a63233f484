/*
 * Drives the licence agreement screen through two commands. Agreeing stores consent in Settings
 * and raises ShowMainPage. Declining raises ShowLoginPage and leaves the stored flag unchanged.
 */
using ZenteLix.Helpers;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    public class EULA : ViewModelBase
    {
        #region Events

        public event EventHandler ShowMainPage;
        public event EventHandler ShowLoginPage;

        #endregion

        #region Constructors

        public EULA()
        {
            AgreeCmd = new Command((nothing) => {
                // Saved before the event fires, so handlers that read Settings already see consent
                // set.
                Helpers.Settings.SouhlasSeSmlouvouEULA = true;
                ShowMainPage.Invoke(this, new EventArgs());
            });

            DisagreeCmd = new Command((nothing) => {
                ShowLoginPage.Invoke(this, new EventArgs());
            });
        }
        
        #endregion

        #region Properties

        public ICommand AgreeCmd { get; protected set; }
        public ICommand DisagreeCmd { get; protected set; }

        #endregion
    }
}
