using System;

namespace ZenteLix
{
    /// <summary>
    /// Implementace výjimek pro "Přihlášení do FENDENIX"
    /// </summary>
    public class LoginException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro LoginException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Neplatné přihlášení údaje
            /// </summary>
            NeplatnePrihlasovaciUdaje,
            /// <summary>
            /// Chybovka oznamuje, že účet je blokován.
            /// </summary>
            UcetJeBlokovan,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public LoginException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public LoginException(LoginException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // Typ lets one catch block handle every login failure and branch on the cause rather
            // than on the exception class.
            this.Typ = typ;
        }
    }

    /// <summary>
    /// Implementace výjimek pro operace "VratSeznamZadanek" a "VratSeznamVysledku"
    /// </summary>
    public class SearchException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro SearchException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Není autentizováno.
            /// </summary>
            Neautentizovano,
            /// <summary>
            /// Chybí vstupní argument příjmení nebo rodné číslo.
            /// </summary>
            ChybiVstupniArgumentRodneCisloPrijmeni,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba,
            /// <summary>
            /// Nevrácen žádný výsledek.
            /// </summary>
            NebylVracenZadnyVysledek
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public SearchException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public SearchException(SearchException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // SearchException serves both order and result searches. Its types mirror the codes
            // 100 and 200, the empty-result case, and everything else.
            this.Typ = typ;
        }
    }

    /// <summary>
    /// Implementace výjimek pro operaci "VratDetailZadanky"
    /// </summary>
    public class OrderDetailException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro OrderDetailException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Není autentizováno.
            /// </summary>
            Neautentizovano,
            /// <summary>
            /// Žádankou s uvedeným ID neexistuje.
            /// </summary>
            ZadankaSUvedenymIDNeexistuje,
            /// <summary>
            /// Nalezeno více žádanek s uvedeným ID.
            /// </summary>
            NalezenoViceZadanekSUvedenymID,
            /// <summary>
            /// Neznámý formát výsledku.
            /// </summary>
            NeznamyFormatVysledku,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public OrderDetailException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public OrderDetailException(OrderDetailException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // Each value corresponds to one of the service codes 100, 300, 310 and 320.
            // NespecifikovanaChyba covers unknown codes and unexpected failures.
            this.Typ = typ;
        }
    }

    /// <summary>
    /// Implementace výjimek pro operaci "VratDetailVysledku"
    /// </summary>
    public class LaboratoryResultDetailException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro LaboratoryResultDetailException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Není autentizováno.
            /// </summary>
            Neautentizovano,
            /// <summary>
            /// Soubor výsledku neexistuje.
            /// </summary>
            SouborVysledkuNeexistuje,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public LaboratoryResultDetailException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public LaboratoryResultDetailException(LaboratoryResultDetailException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // SouborVysledkuNeexistuje corresponds to service code 400: the result record exists
            // but has no file.
            this.Typ = typ;
        }
    }

    /// <summary>
    /// Implementace výjimek pro operaci "VratDostupneAdresySvozu"
    /// </summary>
    public class CollectionAdressesException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro CollectionAdressesException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Není autentizováno.
            /// </summary>
            Neautentizovano,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public CollectionAdressesException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public CollectionAdressesException(CollectionAdressesException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // Only authentication failures are told apart for the address list. Everything else is
            // NespecifikovanaChyba.
            this.Typ = typ;
        }
    }
       
    /// <summary>
    /// Implementace výjimek pro operaci "ObjednatSvoz"
    /// </summary>
    public class CollectionSendRequestException : Exception
    {        
        /// <summary>
        /// Typ výčtu pro CollectionSendRequestException;
        /// </summary>
        public enum ExceptionType
        {
            /// <summary>
            /// Není autentizováno.
            /// </summary>
            Neautentizovano,
            /// <summary>
            /// Údaje adresy musí být zadaný.
            /// </summary>
            UdajeAdresyMusiBytZadany,
            /// <summary>
            /// Ulice musí být zadaná.
            /// </summary>
            UliceMusiBytZadana,
            /// <summary>
            /// Číslo musí být zadáno
            /// </summary>
            CisloMusiBytZadano,
            /// <summary>
            /// Obec musí být zadaná
            /// </summary>
            ObecMusiBytZadana,
            /// <summary>
            /// Pšč musí být zadáno
            /// </summary>
            PscMusiBytZadano,
            /// <summary>
            /// Chyba WS svoz.
            /// </summary>
            ChybaWSSvoz,
            /// <summary>
            /// Nespecifikovaná chyba.
            /// </summary>
            NespecifikovanaChyba
        }

        /// <summary>
        /// Obsahuje typ chyby. Pro možnost jednoho catche pro všechny výjimky.
        /// </summary>
        public CollectionSendRequestException.ExceptionType Typ { get; set; }

        /// <summary>
        /// Základní konstruktor.
        /// </summary>
        public CollectionSendRequestException(CollectionSendRequestException.ExceptionType typ, string message, Exception innerException) : base(message, innerException)
        {
            // The types UdajeAdresyMusiBytZadany to PscMusiBytZadano correspond to codes 600, 610,
            // 612, 614 and 616, so the UI can point at the missing address field.
            this.Typ = typ;
        }
    }
}
