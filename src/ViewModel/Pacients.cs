/*
 * View model of the patient choice: tapping an item runs SelectItemCmd, which raises
 * SelectAndReturnPacient with that patient for the page to act on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using ZenteLix.Model;

namespace ZenteLix.ViewModel
{
    /// <summary>
    /// The choice of a patient when a search found several.
    /// </summary>
    public class Pacients : ViewModelBase
    {
        #region Events

        public event EventHandler<VolbaPacienta> SelectAndReturnPacient;

        #endregion

        #region Constructors

        public Pacients(List<VolbaPacienta> items)
        {
            Items = items;
            // The Pacients page subscribes in its constructor right after creating this view
            // model, before any item can be tapped.
            SelectItemCmd = new Command<VolbaPacienta>(item => SelectAndReturnPacient(this, item));
        }

        #endregion

        #region Properties

        public List<VolbaPacienta> Items { get; set; }
        public ICommand SelectItemCmd { get; protected set; }

        #endregion
    }
}
