/*
 * Backs a list of VysledekRozsireny and opens the detail of the item chosen through
 * SelectVysledekCmd. VysledekDetailAsync shows a progress indicator, downloads the document bytes
 * for the item's Id from App.WSManager off the UI thread, and classifies them as PDF or DASTA by
 * the item's Format. On Android a PDF goes to the IExternalApps service; anything else is raised
 * through ShowLaboratoryResultDetail. Errors end as dialogs, and a Neautentizovano failure also
 * replaces the main page with View.Login.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

using ZenteLix.Model;
using ZenteLix.Helpers;

namespace ZenteLix.ViewModel
{
    public partial class Results: ViewModelBase
    {
        /// <summary>
        /// Subscribers get the downloaded bytes inside a VysledekDetail, tagged with the type
        /// chosen from Format.
        /// </summary>
        public delegate void LaboratoryResultDetailEventHandler(object sender, LaboratoryResultDetailEventArgs e);
        public event LaboratoryResultDetailEventHandler ShowLaboratoryResultDetail;

        public List<VysledekRozsireny> Vysledky { get; set; }
        public ICommand SelectVysledekCmd { get; protected set; }

        public string SearchPeriod
        {
            get
            {
                // Recomputed on every read from the current ZobrazovatZadankyZaPoslednichMesicu
                // setting.
                return Consts.SearchingPeriods[Helpers.Settings.ZobrazovatZadankyZaPoslednichMesicu];
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="vysledky">Objekt obsahující informace o výsledcích vyhledaných podle zadaného kritéria</param>
        public Results(List<VysledekRozsireny> vysledky)
        {
            this.Vysledky = vysledky;

            // The async void call returns to the command at its first await and handles its own
            // errors, since nothing can await it.
            SelectVysledekCmd = new Command<VysledekRozsireny>
                (
                    (VysledekRozsireny vysledek) => { VysledekDetailAsync(vysledek); }
                );

        }

        /// <summary>
        /// Získá detail vybraného výsledku 
        /// </summary>
        /// <param name="vysledek">Výsledek, ke kterému se má načíst detail</param>
        private async void VysledekDetailAsync(VysledekRozsireny vysledek)
        {
            // Opened before the try, so the HideLoadingProgress call after the catch blocks closes
            // it on both success and handled failure.
            ShowLoadingProgress(resx_NacitamVysledek);
            try
            {
                // Task.Run moves the blocking web service call off the UI thread; the await
                // rethrows its exceptions into the catch blocks below.
                byte[] dokument = await System.Threading.Tasks.Task.Run(() => App.WSManager.VratDetailVysledku(vysledek.Id));
                Consts.LaboratoryResultTypes typ   = Consts.LaboratoryResultTypes.DASTA; // Výchozí typ je DASTA

                // Only this exact Format value selects PDF; any other value keeps the DASTA
                // default.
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
                        // The returned code picks the branch, and ex carries the exception whose
                        // message is shown in the Error case.
                        switch (extApp.OpenPDF(dokument, out ex))
                        {
                            case Consts.ExternalAppsResults.OK:
                                // Nic není třeba udělat v případě kladného výsledku
                                break;
                            case Consts.ExternalAppsResults.Error:
                                ShowDialog(resx_PriZobrazovaniPDFDosloKChybe, String.Format(resx_DetailChyby, ex.Message));
                                break;
                            case Consts.ExternalAppsResults.NoSuitableExternalApp:
                                // Subscribed before the dialog opens so that the answer reaches
                                // this handler, which takes that one answer and unsubscribes;
                                // only a Yes answer opens the store page.
                                RaiseYesNoDialogResultEventHandler handler = null;
                                // Declared as null first because a lambda cannot refer to the
                                // local it initializes; after this assignment it can unsubscribe
                                // itself.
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
                    // Reached for DASTA on every platform and for PDF anywhere but Android.
                    ShowLaboratoryResultDetail(this, new LaboratoryResultDetailEventArgs(new VysledekDetail(typ, dokument)));
                }
            }
            catch (LaboratoryResultDetailException LabEx)
            {
                // This catch must stay above the general one. A Typ without a case shows no
                // dialog.
                switch (LabEx.Typ)
                {
                    case LaboratoryResultDetailException.ExceptionType.Neautentizovano:
                        {
                            ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);
                            // The dialog is requested before View.Login replaces the whole main
                            // page.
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
                // Any other exception gets the generic title, with its message passed as argument
                // 0 of resx_DetailChyby.
                ShowDialog(resx_PriNacitaniDetailuVysledkuDosloKChybe, String.Format(resx_DetailChyby, genEx.Message));
            }

            // Runs after the try or either catch finishes, closing the indicator opened at the
            // start of the method.
            HideLoadingProgress();
        }
    }
}
