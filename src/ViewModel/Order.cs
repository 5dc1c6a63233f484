/*
 * Backs a screen for one ZadankaSVysledky. The constructor stores it and wires two commands: one
 * raises DialCallCentre, and the other starts VysledekDetailAsync for a chosen Vysledek. That
 * method shows a progress indicator and fetches the document bytes from App.WSManager on a worker
 * thread. It sets the type to DASTA or PDF from the item's Format, then either opens a PDF on
 * Android through the IExternalApps service or raises ShowLaboratoryResultDetail. Failures become
 * dialogs built from the resx_ resource texts, and a Neautentizovano failure also replaces the
 * main page with View.Login.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

using ZenteLix.Helpers;
using ZenteLix.Model;

namespace ZenteLix.ViewModel
{
    public partial class Order: ViewModelBase
    {
        /// <summary>
        /// Subscribers get the fetched bytes wrapped in a VysledekDetail together with the DASTA or
        /// PDF type chosen for them.
        /// </summary>
        public delegate void LaboratoryResultDetailEventHandler(object sender, LaboratoryResultDetailEventArgs e);
        public event LaboratoryResultDetailEventHandler ShowLaboratoryResultDetail;
		/// <summary>
		/// Raised by VolatCallCentrumCmd with this view model as sender and null event data; the
		/// view model does nothing else for that command.
		/// </summary>
		public event EventHandler DialCallCentre;

		public ZadankaSVysledky		ZadankaSVysledky { get; set; }

		public ICommand				SelectVysledekCmd { get; protected set; }
		public ICommand				VolatCallCentrumCmd { get; protected set; }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="zadankaSVysledky">Objekt obsahující detailní informace o žádance</param>
		public Order(ZadankaSVysledky zadankaSVysledky)
        {
            this.ZadankaSVysledky = zadankaSVysledky;

			// The async void call returns to the command at its first await, so the UI is not held
			// while the fetch runs; nothing can await it, so its own try/catch must handle every
			// failure.
			SelectVysledekCmd = new Command<Vysledek>
				(
					(Vysledek vysledek) => { VysledekDetailAsync(vysledek); }
				);

			// The command parameter is ignored.
			VolatCallCentrumCmd = new Command
				(
					(object nothing) => { DialCallCentre(this, null); }
				);
        }


        /// <summary>
        /// Získá detail vybraného výsledku 
        /// </summary>
        /// <param name="vysledek">Výsledek, ke kterému se má načíst detail</param>
        private async void VysledekDetailAsync(Vysledek vysledek)
        {
            // The indicator is opened before the try, so the HideLoadingProgress call after both
            // catch blocks closes it on success and on any handled exception alike.
            ShowLoadingProgress(resx_NacitamVysledek);
            try
            {
                // Task.Run keeps the web service call off the UI thread; the await resumes here
                // and rethrows the call's exceptions into the catch blocks below.
                byte[] dokument = await System.Threading.Tasks.Task.Run(() => App.WSManager.VratDetailVysledku(vysledek.Id));
                Consts.LaboratoryResultTypes typ = Consts.LaboratoryResultTypes.DASTA; // Výchozí typ je DASTA

                // Only a Format equal to VysledekRozsireny.FORMAT_VYSLEDKU_PDF switches the type
                // to PDF; every other value keeps DASTA.
                if (vysledek.Format == VysledekRozsireny.FORMAT_VYSLEDKU_PDF)
                {
                    typ = Consts.LaboratoryResultTypes.PDF;
                }

                // Pokud je to PDF soubor a běžíme na android, předáme výsledek externí aplikaci,
                // která soubor umí zobrazit.
                if (Device.OS == TargetPlatform.Android && typ == Consts.LaboratoryResultTypes.PDF)
                {
                    // DependencyService returns the platform implementation registered for
                    // IExternalApps.
                    IExternalApps extApp = DependencyService.Get<IExternalApps>();
                    if (extApp != null)
                    {
                        Exception ex = null;
                        // OpenPDF reports its outcome as a result code and hands back an exception
                        // through ex, whose message goes into the Error dialog.
                        switch (extApp.OpenPDF(dokument, out ex))
                        {
                            case Consts.ExternalAppsResults.OK:
                                // Nic není třeba udělat v případě kladného výsledku
                                break;
                            case Consts.ExternalAppsResults.Error:
                                ShowDialog(resx_PriZobrazovaniPDFDosloKChybe, String.Format(resx_DetailChyby, ex.Message));
                                break;
                            case Consts.ExternalAppsResults.NoSuitableExternalApp:
                                // The handler is attached before the dialog is shown so that the
                                // user's answer is not missed, and detaches itself on that answer.
                                RaiseYesNoDialogResultEventHandler handler = null;
                                // handler is first declared as null because a lambda cannot refer
                                // to a local inside that local's own initializer; this assignment
                                // lets the lambda remove itself.
                                handler = (object sender, RaiseYesNoDialogResultEventArgs e) =>
                                {
                                    RaiseYesNoDialogResult -= handler;
                                    if (e.Result)
                                    {
                                        extApp.OpenStore(Consts.ADOBE_PDF_READER_ID);
                                    }
                                };
                                RaiseYesNoDialogResult += handler;

                                ShowYesNoDialog(resx_PDFNelzeZobrazit, resx_NeniNainstalovanaZadnaAplikace, resx_Nainstalovat, resx_Storno);
                                
                                break;
                        }
                    }
                    
                }
                // Ve všech ostatních případech předáme výsledek k zobrazení.
                else 
                {
                    // Reached for DASTA on every platform and for PDF on platforms other than
                    // Android.
                    ShowLaboratoryResultDetail(this, new LaboratoryResultDetailEventArgs(new VysledekDetail(typ, dokument)));
                }
            }
            catch (LaboratoryResultDetailException LabEx)
            {
                // This catch has to stay above the general one, or the general one would take
                // these exceptions. Each Typ has its own dialog, and a Typ with no case shows
                // none.
                switch (LabEx.Typ)
                {
                    case LaboratoryResultDetailException.ExceptionType.Neautentizovano:
                        {
                            ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);
                            // The dialog is requested first, and then View.Login replaces the
                            // whole main page.
                            Application.Current.MainPage = new View.Login();
                            break;
                        }
                    case LaboratoryResultDetailException.ExceptionType.SouborVysledkuNeexistuje:
                        {
                            ShowDialog(resx_VysledekSUvedenymIdentifikatoremNeexistuje, null);
                            break;
                        }
                    case LaboratoryResultDetailException.ExceptionType.NespecifikovanaChyba:
                        {
                            ShowDialog(resx_PriNacitaniDetailuVysledkuDosloKChybe, String.Format(resx_DetailChyby, LabEx.Message));
                            break;
                        }
                }
                
            }
            catch (Exception genEx)
            {
                // Any other exception gets the generic error title, with its message passed as
                // argument 0 of resx_DetailChyby.
                ShowDialog(resx_PriNacitaniDetailuVysledkuDosloKChybe, String.Format(resx_DetailChyby, genEx.Message));
            }
            HideLoadingProgress();
        }
    }
}
