/*
 * Backs a list of Zadanka. The constructor stores the list and wires SelectZadankaCmd to
 * ZadankaDetailAsync and VolatCallCentrumCmd to the DialCallCentre event. ZadankaDetailAsync reads
 * the result format from settings, fetches the ZadankaSVysledky for the chosen item's Id from
 * App.WSManager on a worker thread, and raises ShowOrderDetail with it. Failures are turned into
 * dialogs by exception type, and a Neautentizovano failure also switches the main page to
 * View.Login.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using ZenteLix.ViewModel;
using ZenteLix.Model;

namespace ZenteLix.ViewModel
{
	public partial class Orders: ViewModelBase
    {
		public event EventHandler DialCallCentre;

		public List<Zadanka>		Zadanky { get; set; }

		public ICommand				SelectZadankaCmd { get; protected set; }
		public ICommand				VolatCallCentrumCmd { get; protected set; }

        public delegate void OrderDetailEventHandler(object sender, OrderDetailEventArgs e);
        public event OrderDetailEventHandler ShowOrderDetail;

        public string SearchPeriod
        {
            get
            {
                // Computed on every read from the current setting, so a changed
                // ZobrazovatZadankyZaPoslednichMesicu shows up the next time this property is
                // read.
                return Consts.SearchingPeriods[Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu];
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="zadanky">Objekt obsahující informace o žádankách vyhledaných podle zadaného kritéria</param>
        public Orders(List<Zadanka> zadanky)
        {
			this.Zadanky = zadanky;

            // The async void call returns to the command at its first await; its own try/catch
            // handles failures, because nothing awaits it.
            SelectZadankaCmd = new Command<Zadanka>
                (
                    (Zadanka zadanka) => { ZadankaDetailAsync(zadanka); }
                );


			// The command parameter is ignored; it only raises DialCallCentre with this view model
			// as sender.
			VolatCallCentrumCmd = new Command
				(
					(object nothing) => { DialCallCentre(this, null); }
				);
        }

        /// <summary>
        /// Získá informace o žádance na základě identifikátoru předaného v objektu typu Zadanka
        /// </summary>
        /// <param name="zadanka">Objekt obsahující identifikátor žádanky</param>
        private async void ZadankaDetailAsync(Zadanka zadanka)
        {
            // Opened before the try, so the HideLoadingProgress call after the catch blocks closes
            // it on both success and handled failure.
            ShowLoadingProgress(resx_NacitamDetail);

            try
            {
				// 0 is the fallback. A setting of "3" sends 3, but a null, non-numeric or
				// out-of-range value such as "40000" makes Int16.Parse throw, the empty catch
				// swallows it, and 0 is sent.
				short formatVysledku = 0;
				try
				{
					formatVysledku = Int16.Parse(Helpers.Settings.FormatVysledku);
				}
				catch {}
                // The call runs on a worker thread, and its exceptions rethrow at the await into
                // the catch blocks below.
                ZadankaSVysledky zadankaSVysledky = await System.Threading.Tasks.Task.Run(() => App.WSManager.VratDetailZadanky(zadanka.Id, formatVysledku));

                ShowOrderDetail(this, new OrderDetailEventArgs(zadankaSVysledky));
            }
            catch (OrderDetailException ex)
            {
                // The more specific catch must precede the general one. Each Typ picks its own
                // dialog, and a Typ with no case shows nothing.
                switch (ex.Typ)
                {
                    case OrderDetailException.ExceptionType.Neautentizovano:
                        {
                            ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);
                            // The dialog is requested first, and then View.Login replaces the main
                            // page.
                            Application.Current.MainPage = new View.Login();
                            break;
                        }
                    case OrderDetailException.ExceptionType.ZadankaSUvedenymIDNeexistuje:
                        {
                            ShowDialog(resx_ZadankaSUvedenymIdentifikatoremNeexistuje, null);
                            break;
                        }
                    case OrderDetailException.ExceptionType.NalezenoViceZadanekSUvedenymID:
                        {
                            ShowDialog(resx_ByloNalezenoViceZadanekSUvedenymIdentifikatorem, null);
                            break;
                        }
					case OrderDetailException.ExceptionType.NeznamyFormatVysledku:
                        {
						    ShowDialog(resx_NeznamyFormatVysledku, null);
							break;
                        }
					case OrderDetailException.ExceptionType.NespecifikovanaChyba:
                        {
                            ShowDialog(resx_PriNacitaniDetailuZadankyDosloKChybe, String.Format(resx_DetailChyby, ex.Message));
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                // Any other exception gets the generic title, with its message passed as argument
                // 0 of resx_DetailChyby.
                ShowDialog(resx_PriNacitaniDetailuZadankyDosloKChybe, String.Format(resx_DetailChyby, ex.Message));               
            }
            HideLoadingProgress();
        }
    }
}
