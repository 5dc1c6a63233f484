/*
 * Holds the patient data of one request and builds display strings from it. The two strings are
 * computed on each read, so they follow later changes to the properties.
 */
using System;

namespace ZenteLix.Model
{
    /// <summary>
    /// Třída reprezentující pacienta náležícího k dané žádance
    /// </summary>
    public class ZadankaPacient
    {
        public ZadankaPacient(String cisloPojistence, String jmeno, String prijmeni, DateTime? datumNarozeni)
        {
            CisloPojistence = cisloPojistence;
            Jmeno = jmeno;
            Prijmeni = prijmeni;
            DatumNarozeni = datumNarozeni;
        }

        /// <summary>
        /// Rodné číslo pacienta
        /// </summary>
        public String CisloPojistence { get; set; }
        /// <summary>
        /// Křestní jméno pacienta
        /// </summary>
        public String Jmeno { get; set; }
        /// <summary>
        /// Příjmení pacienta
        /// </summary>
        public String Prijmeni { get; set; }
        /// <summary>
        /// Datum narození pacienta
        /// </summary>
        public DateTime? DatumNarozeni { get; set; }
    
        /// <summary>
        /// String.Format turns a null part into an empty string. For example, a null Jmeno gives
        /// the surname followed by a trailing space.
        /// </summary>
        public string PrijmeniJmeno => string.Format("{0} {1}", Prijmeni, Jmeno);

        public string CisloPojistenceSLomitkem
        {
            get
            {
                // Null or empty gives null. Fewer than 7 characters are returned unchanged.
                // Otherwise a slash goes after the sixth character: "1234567890" gives
                // "123456/7890".
                if (string.IsNullOrEmpty(CisloPojistence))
                    return null;
                else if (CisloPojistence.Length < 7)
                    return CisloPojistence;
                else
                    return string.Format("{0}/{1}", CisloPojistence.Substring(0, 6), CisloPojistence.Substring(6, CisloPojistence.Length - 6));
            }
        }

        /// <summary>
        /// When the insured number is null or empty, the text ends with ", ".
        /// </summary>
        public string JmenoPrijmeniRodneCislo => $"{Jmeno} {Prijmeni}, {CisloPojistenceSLomitkem}";
    }
}
