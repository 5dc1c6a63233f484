/*
 * Holds one search outcome as a list of detailed results and a list of patient choices, and
 * formats patient identity for display. The constructor starts both lists empty. The flag reads
 * true whenever the results list is null or has no items.
 */
using System;
using System.Collections.Generic;

namespace ZenteLix.Model
{
    public class SeznamVysledku
    {
        #region Constructors

        public SeznamVysledku()
        {
            Vysledky = new List<VysledekRozsireny>();
            Pacienti = new List<VolbaPacienta>();
        }

        #endregion

        #region Properties

        public List<VysledekRozsireny> Vysledky { get; set; }
        public List<VolbaPacienta> Pacienti { get; set; }

        public bool NalezenoVicePacientu
        {
            get
            {
                // True for a null list as well as an empty one; any single result makes it false.
                return Vysledky == null || Vysledky.Count == 0;
            }
        }

        #endregion
    }

    public class VolbaPacienta
    {
        public VolbaPacienta(string cisloPojistence, string jmeno, string prijmeni, DateTime? datumNarozeni)
        {
            CisloPojistence = cisloPojistence;
            Jmeno = jmeno;
            Prijmeni = prijmeni;
            DatumNarozeni = datumNarozeni;
        }

        public string CisloPojistence { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public DateTime? DatumNarozeni { get; set; }

        public string PrijmeniJmeno
        {
            get
            {
                return string.Format("{0} {1}", Prijmeni, Jmeno);
            }
        }

        public string CisloPojistenceSLomitkem
        {
            get
            {
                // A null or empty number gives null, and numbers shorter than seven characters
                // come back unchanged.
                if (string.IsNullOrEmpty(CisloPojistence)) return null;
                // Splits after the sixth character, e.g. "1234567890" gives "123456/7890".
                return CisloPojistence.Length < 7 ? CisloPojistence : string.Format("{0}/{1}", CisloPojistence.Substring(0, 6), CisloPojistence.Substring(6, CisloPojistence.Length - 6));
            }
        }

        public string JmenoPrijmeniRodneCislo
        {
            get
            {
                // When the number is empty, the formatted null leaves the text ending in ", ".
                return string.Format("{0} {1}, {2}", Jmeno, Prijmeni, CisloPojistenceSLomitkem);
            }
        }
    }
}
