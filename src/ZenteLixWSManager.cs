using System;
using System.Collections.Generic;

namespace ZenteLix
{
    /// <summary>
    /// Třída pro snadnější práci s IZenteLixWS
    /// </summary>
    public class ZenteLixWSManager
    {
        /// <summary>
        /// Every call goes through this service. The manager only translates its numeric result
        /// codes and out parameters into return values or typed exceptions.
        /// </summary>
        private IZenteLixWS _ws;

        /// <summary>
        /// Základní konstruktor
        /// </summary>
        /// <param name="service">Třída IZenteLixWS</param>
        public ZenteLixWSManager(IZenteLixWS service)
        {
            // The service is stored as given. A null service makes every call throw
            // NullReferenceException, which the methods then report as NespecifikovanaChyba.
            _ws = service;
        }

        /// <summary>
        /// Přihlásí uživatele
        /// </summary>
        /// <param name="icp">ICP uživatele</param>
        /// <param name="pin">PIN uživatele</param>
        public void Login(Int32 icp, String pin)
        {
            // This is declared outside the try so the general catch can still pass on whatever
            // message the service set before failing. It stays null if the call threw before
            // assigning it.
            String errorMessage = null;
            Model.Konfigurace konfigurace = null;
            try
            {
                // Result codes are 0 for success, 100 for invalid credentials and 110 for a
                // blocked account. Any other code is reported as NespecifikovanaChyba with the
                // service's message.
                var loginResult = _ws.Login(icp, pin, out errorMessage, out konfigurace);
                switch (loginResult)
                {
                    case 0: //Úspěšně přihlášen;
                        // The configuration is published to the rest of the app only on code 0. A
                        // failed login leaves any earlier App.Konfigurace in place.
                        App.Konfigurace = konfigurace;
                        break;
                    case 100: //Neplatné přihlašovací údaje
                        throw new LoginException(LoginException.ExceptionType.NeplatnePrihlasovaciUdaje, errorMessage, null);
                    case 110: //Účet je blokován                    
                        throw new LoginException(LoginException.ExceptionType.UcetJeBlokovan, errorMessage, null);
                    default:
                        throw new LoginException(LoginException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (LoginException ex) { throw ex; }
            catch (Exception ex)
            {
                // Transport or other unexpected failures keep the original exception as
                // InnerException for diagnosis.
                throw new LoginException(LoginException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Vrátí zažádané žádanky pro zadané rodné číslo nebo příjmení
        /// </summary>
        /// <param name="cisloPojistenceNeboPrijmeni">číslo pojištence nebo příjmení</param>
        /// <param name="datumOd">Od kdy se mají dotahovat žádanky</param>
        public Model.SeznamZadanek VratSeznamZadanek(String cisloPojistenceNeboPrijmeni, DateTime datumOd)
        {
            String errorMessage = null;
            Model.SeznamZadanek seznamZadanek = null;
            try
            {
                // The search text is either an insured-person number or a surname. datumOd limits
                // how far back orders are returned.
                var result = _ws.VratSeznamZadanek(cisloPojistenceNeboPrijmeni, datumOd, out seznamZadanek, out errorMessage);
                switch (result)
                {
                    case 0: //Úspěch.
                        // Success with neither patients nor orders is turned into
                        // NebylVracenZadnyVysledek. Callers therefore never receive an empty list;
                        // they get this exception instead. A result with only patients, or only
                        // orders, is returned.
                        if ((seznamZadanek.Pacienti == null || seznamZadanek.Pacienti.Count == 0)
                            &&
                            (seznamZadanek.Zadanky == null || seznamZadanek.Zadanky.Count == 0))
                        {
                            throw new SearchException(SearchException.ExceptionType.NebylVracenZadnyVysledek, errorMessage, null);
                        }
                        else
                            return seznamZadanek;
                    // Code 100 means the session is not authenticated, so callers can send the
                    // user back to login.
                    case 100: //Není autentizováno.
                        throw new SearchException(SearchException.ExceptionType.Neautentizovano, errorMessage, null);
                    case 200: //Chybí vstupní argument příjmení nebo rodné číslo.
                        throw new SearchException(SearchException.ExceptionType.ChybiVstupniArgumentRodneCisloPrijmeni, errorMessage, null);
                    default:
                        throw new SearchException(SearchException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (SearchException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new SearchException(SearchException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Vrátí výsledky pro zadané rodné číslo nebo příjmení
        /// </summary>
        /// <param name="cisloPojistenceNeboPrijmeni">číslo pojištence nebo příjmení</param>
        /// <param name="datumOd">Od kdy se mají dotahovat výsledky.</param>
        public  Model.SeznamVysledku VratSeznamVysledku(String cisloPojistenceNeboPrijmeni, DateTime datumOd)
        {
            String errorMessage = null;
            Model.SeznamVysledku seznamVysledku = null;
            try
            {
                // This follows the same code scheme as VratSeznamZadanek (100 and 200), with
                // results in place of orders.
                var result = _ws.VratSeznamVysledku(cisloPojistenceNeboPrijmeni, datumOd, out seznamVysledku, out errorMessage);
                switch (result)
                {
                    case 0: //Úspěch.
                        // As with orders, success is reported as a result only when at least one
                        // patient or one result is present. Otherwise it becomes
                        // NebylVracenZadnyVysledek.
                        if ((seznamVysledku.Pacienti == null || seznamVysledku.Pacienti.Count == 0)
                            &&
                            (seznamVysledku.Vysledky == null || seznamVysledku.Vysledky.Count == 0))
                        {
                            throw new SearchException(SearchException.ExceptionType.NebylVracenZadnyVysledek, errorMessage, null);
                        }
                        else
                            return  seznamVysledku;
                    case 100: //Není autentizováno.
                        throw new SearchException(SearchException.ExceptionType.Neautentizovano, errorMessage, null);
                    case 200: //Chybí vstupní argument příjmení nebo rodné číslo.
                        throw new SearchException(SearchException.ExceptionType.ChybiVstupniArgumentRodneCisloPrijmeni, errorMessage, null);
                    default:
                        throw new SearchException(SearchException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (SearchException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new SearchException(SearchException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Vrátí detail zažádané žádanky. Mimo to i nejnovější výsledky žádaného pacienta ke stejnému rodnému číslu.
        /// </summary> 
        /// <param name="id">ID Žádanky</param>
        /// <param name="pozadovanyFormat">Formát výsledků. Tj. zda se mají vrátit celé PDF výsledku nebo pouze určitá data výsledku.</param>
        /// <returns>Vrátí žádanku s výsledky v žádaném formátu</returns>
        public  Model.ZadankaSVysledky VratDetailZadanky(Int32 id, Int16 pozadovanyFormat)
        {
            String errorMessage = null;
            Model.Zadanka zadanka = null;
            List<Model.Vysledek> vysledky = null;
            try
            {
                // pozadovanyFormat is passed through unchecked. The service rejects formats it
                // does not know with code 320.
                var result = _ws.VratDetailZadanky(id, pozadovanyFormat, out zadanka, out errorMessage, out vysledky);
                switch (result)
                {
                    case 0: //Úspěch.
                        // The order and its results are bundled together only on code 0. Either
                        // part may still be null if the service left it unset.
                        return new Model.ZadankaSVysledky(zadanka, vysledky);
                    case 100: //Není autentizováno.
                        throw new OrderDetailException(OrderDetailException.ExceptionType.Neautentizovano, errorMessage, null);
                    case 300: //Žádankou s uvedeným ID neexistuje.
                        throw new OrderDetailException(OrderDetailException.ExceptionType.ZadankaSUvedenymIDNeexistuje, errorMessage, null);
                    case 310: //Nalezeno více žádanek s uvedeným ID.
                        throw new OrderDetailException(OrderDetailException.ExceptionType.NalezenoViceZadanekSUvedenymID, errorMessage, null);
                    case 320: //Neznámý formát výsledku.
                        throw new OrderDetailException(OrderDetailException.ExceptionType.NeznamyFormatVysledku, errorMessage, null);
                    default:
                        throw new OrderDetailException(OrderDetailException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (OrderDetailException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new OrderDetailException(OrderDetailException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Vrátí detail výsledku jako PDF.
        /// </summary>
        /// <param name="id">ID výsledku</param>
        public  Byte[] VratDetailVysledku(Int32 id)
        {
            String errorMessage = null;
            Byte[] vysledkyPdf = null;
            try
            {
                // The true argument is always sent, so this wrapper never lets callers choose the
                // other mode. The bytes are returned as the PDF document.
                var result = _ws.VratDetailVysledku(id, true, out vysledkyPdf, out errorMessage);
                switch (result)
                {
                    case 0: //Úspěch.
                        // On success the byte array is returned unchecked. A null or empty array
                        // passes through unchanged.
                        return vysledkyPdf;
                    case 100: //Není autentizováno.
                        throw new LaboratoryResultDetailException(LaboratoryResultDetailException.ExceptionType.Neautentizovano, errorMessage, null);
                    case 400: //Soubor výsledku neexistuje.
                        throw new LaboratoryResultDetailException(LaboratoryResultDetailException.ExceptionType.SouborVysledkuNeexistuje, errorMessage, null);
                    default:
                        throw new LaboratoryResultDetailException(LaboratoryResultDetailException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (LaboratoryResultDetailException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new LaboratoryResultDetailException(LaboratoryResultDetailException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Vrátí předdefinované adresy svozů.
        /// </summary>        
        public  List<Model.SvozAdresa> VratDostupneAdresySvozu()
        {
            String errorMessage = null;
            List<Model.SvozAdresa> svozAdresa = null;
            try
            {
                // The list of predefined pickup addresses is returned as the service gave it,
                // including when it is null or empty.
                var result = _ws.VratDostupneAdresySvozu(out svozAdresa, out errorMessage);
                switch (result)
                {
                    case 0: //Úspěch.
                        return svozAdresa;
                    case 100: //Není autentizováno.
                        throw new CollectionAdressesException(CollectionAdressesException.ExceptionType.Neautentizovano, errorMessage, null);
                    default:
                        throw new CollectionAdressesException(CollectionAdressesException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (CollectionAdressesException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new CollectionAdressesException(CollectionAdressesException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }

        /// <summary>
        /// Objedná svoz na adresu.
        /// Buď je zadané ID existující adresy nebo jsou zadány ulice, cislo, obec a psc pro novou adresu. Pokud je zadané ID a zaráveň ulice, cislo, obec a psc tak se upraví existující adresa.
        /// </summary>
        /// <param name="ulice">Musí být zadaná pokud je cislo, obec a psc.</param>
        /// <param name="cislo">Musí být zadané pokud je ulice, obec a psc.</param>
        /// <param name="obec">Musí být zadaná pokud je ulice, cislo a psc.</param>
        /// <param name="psc">Musí být zadáno pokud je ulice, cislo a obec.</param>
        /// <param name="idAdresy">Musí být zadaná pokud je ID nové adresy, upravované nebo pokud není zadaná adresní drojnice.</param>
        /// <param name="upresneniAdresy">Není povinný.</param>
        /// <returns>Pokud je vrácen true tak je svoz zaevidován.</returns>
        public  bool ObjednatSvoz(Int32? idAdresy, String ulice, Int32? cislo, String obec, String psc, String upresneniAdresy)
        {
            String errorMessage = null;
            try
            {
                // Choosing between an existing address (idAdresy) and a new or edited one (street,
                // number, town, postcode) is left to the service. Codes 600 to 616 report which
                // part is missing.
                var result = _ws.ObjednatSvoz(idAdresy, ulice, cislo, obec, psc, upresneniAdresy, out errorMessage);
                switch (result)
                {
                    // Only code 0 returns true. Every other outcome throws, so false is never
                    // returned.
                    case 0: return true;
                    case 100: //Není autentizováno.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.Neautentizovano, errorMessage, null);
                    case 600: //Údaje adresy musí být zadaný.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.UdajeAdresyMusiBytZadany, errorMessage, null);
                    case 610: //Ulice musí být zadaná.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.UliceMusiBytZadana, errorMessage, null);
                    case 612: //Číslo musí být zadáno.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.CisloMusiBytZadano, errorMessage, null);
                    case 614: //Obec musí být zadaná.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.ObecMusiBytZadana, errorMessage, null);
                    case 616: //PSČ musí být zadáno.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.PscMusiBytZadano, errorMessage, null);
                    // Code 630 is a failure reported by the pickup service itself, as opposed to
                    // an input error.
                    case 630: //Chyba WS svoz.
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.ChybaWSSvoz, errorMessage, null);
                    default:
                        throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.NespecifikovanaChyba, errorMessage, null);
                }
            }
            catch (CollectionSendRequestException ex) { throw ex; }
            catch (Exception ex)
            {
                throw new CollectionSendRequestException(CollectionSendRequestException.ExceptionType.NespecifikovanaChyba, errorMessage, ex);
            }
        }
    }
}
