using System;

namespace ZenteLix.Model
{
    /// <summary>
    /// Třída slouží jako datový model pro načtení konfigurace aplikace
    /// </summary>
    public class Konfigurace
    {
        /// <summary>
        /// Základní konstruktor
        /// </summary>
        public Konfigurace(string callCentrum_TelefonniCislo, KonfiguraceCallCentrumPracovniDoby callCentrum_PracovniDoby)
        {
            // The phone number and the weekly hours are stored as given, without validation.
            // Either can be null, and callers displaying them must handle that.
            CallCentrum_TelefonniCislo = callCentrum_TelefonniCislo;
            // Each day in the schedule is a separate PracovniDoba that may be null. A null day has
            // no PracovniHodiny text to show.
            CallCentrum_PracovniDoby = callCentrum_PracovniDoby; 
        }

        /// <summary>
        /// Telefonní číslo na Call Centrum
        /// </summary>
        public string CallCentrum_TelefonniCislo { get; set; }

        /// <summary>
        /// Pracovní doby Call Centra
        /// </summary>
        public KonfiguraceCallCentrumPracovniDoby CallCentrum_PracovniDoby { get; set; }
    }
    
    /// <summary>
    /// Obsahuje datový model pro načtení pracovních dob Call Centra
    /// </summary>
    public class KonfiguraceCallCentrumPracovniDoby
    {
        /// <summary>
        /// Základní konstruktor
        /// </summary>
        public KonfiguraceCallCentrumPracovniDoby()
        {
        }

        /// <summary>
        /// Pracovní doba v pondělí
        /// </summary>
        public PracovniDoba Pondeli { get; set; }

        /// <summary>
        /// Pracovní doba v úterý
        /// </summary>
        public PracovniDoba Utery { get; set; }

        /// <summary>
        /// Pracovní doba ve středu
        /// </summary>
        public PracovniDoba Streda { get; set; }

        /// <summary>
        /// Pracovní doba ve čtvrtek
        /// </summary>
        public PracovniDoba Ctvrtek { get; set; }

        /// <summary>
        /// Pracovní doba v pátek
        /// </summary>
        public PracovniDoba Patek { get; set; }

        /// <summary>
        /// Pracovní doba v sobotu
        /// </summary>
        public PracovniDoba Sobota { get; set; }

        /// <summary>
        /// Pracovní doba v neděli
        /// </summary>
        public PracovniDoba Nedele { get; set; }
   }

    /// <summary>
    /// Obsahuje datový model načtení pracovní doby
    /// </summary>
    public class PracovniDoba
    {
        /// <summary>
        /// Základní konstruktor
        /// </summary>
        public PracovniDoba()
        { 
        }

        /// <summary>
        /// Čas od kdy je otevřeno
        /// </summary>
        public DateTime CasOd { get; set; }

        /// <summary>
        /// Čas do kdy je otevřeno
        /// </summary>
        public DateTime CasDo { get; set; }

        /// <summary>
        /// Formátovaný výstup pracovní doby: od - do
        /// </summary>
        public string PracovniHodiny
        {
            get
            {
                // CasOd uses "H:mm" and CasDo "HH:mm", so a span from 8:00 to 16:30 renders as
                // "8:00 - 16:30", and one from 7:05 to 9:00 as "7:05 - 09:00". Only the time of
                // day is shown; the date part of both values is ignored.
                return String.Format("{0} - {1}", CasOd.ToString("H:mm"), CasDo.ToString("HH:mm"));
            }
        }
    }
}
