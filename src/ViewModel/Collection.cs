using ZenteLix.Helpers;
using ZenteLix.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenteLix.ViewModel
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Collection : ViewModelBase
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        private int? _selectedAddressId = null;

        public delegate void SelectAddressValueEventHandler(object sender, SelectAddressValueEventArgs e);
        public event SelectAddressValueEventHandler SelectAddressValue;

        public event EventHandler Cancel;

        public Collection()
        {
            Model = new Model.Collection();

            SelectAddressCmd = new Command((nothing) => this.SelectAddressValue(this, new SelectAddressValueEventArgs(Model.DostupneAdresy)));
            CancelCmd = new Command((nothing) => this.Cancel(this, null));
            
            SendCollectionRequestCmd = new Command((nothing) => {

                    try
                    {   
                        if (this.Model.SelectedAdresaId < 0) //pokud nepouzivame docasny identifikator vybrane adresy, musi byt zadane detailni udaje
                        {
                            if (string.IsNullOrEmpty(this.Model.Ulice))
                            {
                                throw new Exception(resx_UliceNeniZadana);
                            }

                            if (string.IsNullOrEmpty(this.Model.Cislo))
                            {
                                throw new Exception(resx_CisloNeniZadano);
                            }

                            if (string.IsNullOrEmpty(this.Model.Obec))
                            {
                                throw new Exception(resx_ObecNeniZadana);
                            }

                            if (string.IsNullOrEmpty(this.Model.Psc))
                            {
                                throw new Exception(resx_PscNeniZadano);
                            }

                            int intCislo = -1;

                            if (!int.TryParse(this.Model.Cislo, out intCislo))
                            {
                                throw new Exception(resx_CisloMusiObsahovatCislice);
                            }
                        }
                        
                        string strZadanaAdresa = this.Model.SelectedAdresaAdresa;

                        if (this.Model.SelectedAdresaId < 0)
                        {
                            strZadanaAdresa = string.Format("{0}, {1} {2}", this.Model.Obec, this.Model.Ulice, this.Model.Cislo);
                        }

                        RaiseYesNoDialogResult += new RaiseYesNoDialogResultEventHandler(Collection_RaiseYesNoDialogResult);

                        ShowYesNoDialog(
                            resx_SkutecneChceteOdeslatPozadavek,
                            string.Format(resx_AdresaVyzvednuti, strZadanaAdresa),
                            resx_Odeslat,
                            resx_Storno
                        );
                        
                    }
                    catch (Exception ex)
                    {
                        ShowDialog(resx_ObjednavkuNelzeOdeslat, ex.Message);
                    }                
            });
        }

        #region Resources

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ZenteLix.ViewModel.Collection", typeof(Collection).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string resx_AdresaVyzvednuti
        {
            get
            {
                return ResourceManager.GetString("resx_AdresaVyzvednuti", resourceCulture);
            }
        }

        public static string resx_AplikaceBylaZDuvoduNecinnostiOdhlasena
        {
            get
            {
                return ResourceManager.GetString("resx_AplikaceBylaZDuvoduNecinnostiOdhlasena", resourceCulture);
            }
        }

        public static string resx_CisloMusiObsahovatCislice
        {
            get
            {
                return ResourceManager.GetString("resx_CisloMusiObsahovatCislice", resourceCulture);
            }
        }

        public static string resx_CisloNeniZadano
        {
            get
            {
                return ResourceManager.GetString("resx_CisloNeniZadano", resourceCulture);
            }
        }

        public static string resx_DetailChyby
        {
            get
            {
                return ResourceManager.GetString("resx_DetailChyby", resourceCulture);
            }
        }

        public static string resx_DosloKChybeVAplikaciSvoz
        {
            get
            {
                return ResourceManager.GetString("resx_DosloKChybeVAplikaciSvoz", resourceCulture);
            }
        }

        public static string resx_NacitamAdresy
        {
            get
            {
                return ResourceManager.GetString("resx_NacitamAdresy", resourceCulture);
            }
        }

        public static string resx_ObecNeniZadana
        {
            get
            {
                return ResourceManager.GetString("resx_ObecNeniZadana", resourceCulture);
            }
        }

        public static string resx_ObjednavkuNelzeOdeslat
        {
            get
            {
                return ResourceManager.GetString("resx_ObjednavkuNelzeOdeslat", resourceCulture);
            }
        }

        public static string resx_OdesilamObjednavku
        {
            get
            {
                return ResourceManager.GetString("resx_OdesilamObjednavku", resourceCulture);
            }
        }

        public static string resx_Odeslat
        {
            get
            {
                return ResourceManager.GetString("resx_Odeslat", resourceCulture);
            }
        }

        public static string resx_Odhlaseno
        {
            get
            {
                return ResourceManager.GetString("resx_Odhlaseno", resourceCulture);
            }
        }

        public static string resx_PriNacitaniDostupnychAdresDosloKChybe
        {
            get
            {
                return ResourceManager.GetString("resx_PriNacitaniDostupnychAdresDosloKChybe", resourceCulture);
            }
        }

        public static string resx_PriOdeslaniObjednavkyDosloKChybe
        {
            get
            {
                return ResourceManager.GetString("resx_PriOdeslaniObjednavkyDosloKChybe", resourceCulture);
            }
        }

        public static string resx_PscNeniZadano
        {
            get
            {
                return ResourceManager.GetString("resx_PscNeniZadano", resourceCulture);
            }
        }

        public static string resx_SkutecneChceteOdeslatPozadavek
        {
            get
            {
                return ResourceManager.GetString("resx_SkutecneChceteOdeslatPozadavek", resourceCulture);
            }
        }

        public static string resx_Storno
        {
            get
            {
                return ResourceManager.GetString("resx_Storno", resourceCulture);
            }
        }

        public static string resx_TerminBudePotvrzen
        {
            get
            {
                return ResourceManager.GetString("resx_TerminBudePotvrzen", resourceCulture);
            }
        }

        public static string resx_UdajeAdresyMusiBytZadany
        {
            get
            {
                return ResourceManager.GetString("resx_UdajeAdresyMusiBytZadany", resourceCulture);
            }
        }

        public static string resx_UliceNeniZadana
        {
            get
            {
                return ResourceManager.GetString("resx_UliceNeniZadana", resourceCulture);
            }
        }

        public static string resx_ZadostBylaPrijata
        {
            get
            {
                return ResourceManager.GetString("resx_ZadostBylaPrijata", resourceCulture);
            }
        }

        public static string resx_ZadostNebylaPrijata
        {
            get
            {
                return ResourceManager.GetString("resx_ZadostNebylaPrijata", resourceCulture);
            }
        }

        #endregion

        void Collection_RaiseYesNoDialogResult(object sender, RaiseYesNoDialogResultEventArgs e)
        {
            RaiseYesNoDialogResult -= Collection_RaiseYesNoDialogResult;

            if (e.Result)
            {
                SendCollectionOrder();
            }
        }

        #region DataBinding

        public Model.Collection Model { get; set; }

        #endregion

        #region Commands

        public ICommand SelectAddressCmd { get; protected set; }

        public ICommand SendCollectionRequestCmd { get; protected set; }

        public ICommand CancelCmd { get; protected set; }

        #endregion

        public void SetSelectedAddressId(int id)
        {
            _selectedAddressId = id;
        }

        public async void LoadAdresses()
        {
            if (!_selectedAddressId.HasValue)
            {
                ShowLoadingProgress(resx_NacitamAdresy);

                try
                {
                    List<Model.SvozAdresa> lstDostupneAdresy = await Task.Run(() => App.WSManager.VratDostupneAdresySvozu());

                    this.Model.DostupneAdresy = lstDostupneAdresy;
                }
                catch (CollectionAdressesException caex)
                {
                    switch (caex.Typ)
                    {
                        case CollectionAdressesException.ExceptionType.Neautentizovano:

                            ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);

                            Xamarin.Forms.Application.Current.MainPage = new View.Login();

                            break;

                        case CollectionAdressesException.ExceptionType.NespecifikovanaChyba:
                            
                            ShowDialog(resx_PriNacitaniDostupnychAdresDosloKChybe, string.Format(resx_DetailChyby, caex.Message));

                            break;
                    }
                }
                catch (Exception ex)
                {
                    ShowDialog(resx_PriNacitaniDostupnychAdresDosloKChybe, string.Format(resx_DetailChyby, ex.Message));
                }

                HideLoadingProgress();
            }
            else
            {
                this.Model.SelectedAdresaId = _selectedAddressId.Value;
            }
        }

        private async void SendCollectionOrder()
        {
            ShowLoadingProgress(resx_OdesilamObjednavku);

            try
            {
                bool blnResult = await Task.Run(() => SendCollectionOrderInvoke());
                
                HideLoadingProgress();

                if (blnResult)
                {
                    ShowDialog(resx_ZadostBylaPrijata, resx_TerminBudePotvrzen);
                }
                else
                {
                    ShowDialog(resx_ZadostNebylaPrijata, null);
                }
            }
            catch (CollectionSendRequestException csrex)
            {
                switch (csrex.Typ)
                {
                    case CollectionSendRequestException.ExceptionType.Neautentizovano:

                        ShowDialog(resx_Odhlaseno, resx_AplikaceBylaZDuvoduNecinnostiOdhlasena);

                        Xamarin.Forms.Application.Current.MainPage = new View.Login();
                        
                        break;

                    case CollectionSendRequestException.ExceptionType.UdajeAdresyMusiBytZadany:
                        
                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, resx_UdajeAdresyMusiBytZadany);

                        break;
                    
                    case CollectionSendRequestException.ExceptionType.UliceMusiBytZadana:

                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, resx_UliceNeniZadana);

                        break;
                    
                    case CollectionSendRequestException.ExceptionType.CisloMusiBytZadano:

                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, resx_CisloNeniZadano);

                        break;
                    
                    case CollectionSendRequestException.ExceptionType.ObecMusiBytZadana:

                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, resx_ObecNeniZadana);

                        break;
                    
                    case CollectionSendRequestException.ExceptionType.PscMusiBytZadano:

                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, resx_PscNeniZadano);

                        break;
                    
                    case CollectionSendRequestException.ExceptionType.ChybaWSSvoz:
                        ShowDialog(resx_DosloKChybeVAplikaciSvoz, string.Format(resx_DetailChyby, csrex.Message));
                        break;

                    case CollectionSendRequestException.ExceptionType.NespecifikovanaChyba:

                        ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, string.Format(resx_DetailChyby, csrex.Message));
                        
                        break;
                }

                HideLoadingProgress();
            }
            catch (Exception ex)
            {
                ShowDialog(resx_PriOdeslaniObjednavkyDosloKChybe, string.Format(resx_DetailChyby, ex.Message));

                HideLoadingProgress();
            }
        }

        private bool SendCollectionOrderInvoke()
        {
            if (this.Model.SelectedAdresaId > 0)
            {
                return App.WSManager.ObjednatSvoz(this.Model.SelectedAdresaId, null, null, null, null, null);
            }
            else
            {
                return App.WSManager.ObjednatSvoz(
                    null,
                    this.Model.Ulice,
                    int.Parse(this.Model.Cislo), 
                    this.Model.Obec,
                    this.Model.Psc,
                    this.Model.Poznamka
                );
            }
        }
    }
}
