/*
 * Event payloads the search view model hands to its page. They carry either the matching patients
 * to choose from, together with the kind of search to resume, or the orders or results found.
 */
using System;
using System.Collections.Generic;
using ZenteLix.Model;

namespace ZenteLix.ViewModel.DTO
{
    public class PacientsEventArgs : EventArgs
    {
        public PacientsEventArgs(List<VolbaPacienta> pacienti, bool isCalledFromOrders)
        {
            Pacienti = pacienti;
            // The flag travels with the list so that, after a patient is chosen, the search can be
            // repeated in the same kind.
            IsCalledFromOrders = isCalledFromOrders;
        }

        public List<VolbaPacienta> Pacienti { get; set; }
        /// <summary>
        /// True for an orders search, false for a results search.
        /// </summary>
        public bool IsCalledFromOrders { get; set; }
    }

    public class OrdersEventArgs : EventArgs
    {
        public OrdersEventArgs(List<Zadanka> zadanky)
        {
            Zadanky = zadanky;
        }

        public List<Zadanka> Zadanky { get; set; }
    }

    public class ResultsEventArgs : EventArgs
    {
        public ResultsEventArgs(List<VysledekRozsireny> vysledky)
        {
            Vysledky = vysledky;
        }

        public List<VysledekRozsireny> Vysledky { get; set; }
    }
}
