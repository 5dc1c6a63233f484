/*
 * Represents one request: its id, barcode, creation time, numeric state, ICP and patient. The
 * constructor copies the values and wraps the four patient arguments in a VolbaPacienta. The state
 * constants give the known Stav values, and PovolenoVolaniCallCentra is derived from Stav on every
 * read.
 */
namespace ZenteLix.Model {
    using System;
    
    
    /// <summary>
    ///   Třída reprezentující jednu žádanku
    /// </summary>
    public class Zadanka
    {
        public Zadanka(
            int id,
            string carovyKod,
            DateTime datumVytvoreni,
            short stav,
            int? icp,
            String pacient_CisloPojistence,
            String pacient_Jmeno,
            String pacient_Prijmeni,
            Nullable<DateTime> pacient_DatumNarozeni)
        {
            Id = id;
            CarovyKod = carovyKod;
            DatumVytvoreni = datumVytvoreni;
            // Any short is accepted without checking; a value outside the constants below simply
            // makes PovolenoVolaniCallCentra false.
            Stav = stav;
            ICP = icp;
            Pacient = new VolbaPacienta(pacient_CisloPojistence, pacient_Jmeno, pacient_Prijmeni, pacient_DatumNarozeni);
        }

        public int Id { get; set; }
        public string CarovyKod { get; set; }
        public DateTime DatumVytvoreni { get; set; }
        /// <summary>
        /// Viz statické kostanny
        /// </summary>
        public short Stav { get; set; }
        public int? ICP { get; set; }
        public VolbaPacienta Pacient { get; set; }

        #region Static
        /// <summary>
        /// Na cestě
        /// </summary>
        public const short STAV_ZADANKY_NA_CESTE = 10;
        /// <summary>
        /// Přijato laboratoří
        /// </summary>
        public const short STAV_ZADANKY_PRIJATO_LABORATORI = 20;
        /// <summary>
        /// Změřeno
        /// </summary>
        public const short STAV_ZADANKY_ZMERENO = 50;
        /// <summary>
        /// Částečně zvalidováno
        /// </summary>
        public const short STAV_ZADANKY_CASTECNE_ZVALIDOVANO = 90;
        /// <summary>
        /// Zvalidováno / dokončeno
        /// </summary>
        public const short STAV_ZADANKY_ZVALIDOVANO_HOTOVO = 100;
        #endregion

        /// <summary>
        /// True only for the two final states. For example, Stav 90 or 100 gives true, while 10, 20
        /// or 50 gives false. Because it is computed from Stav, it follows later changes to Stav.
        /// </summary>
        public bool PovolenoVolaniCallCentra { get { return (Stav == STAV_ZADANKY_CASTECNE_ZVALIDOVANO || Stav == STAV_ZADANKY_ZVALIDOVANO_HOTOVO); } }
    }
}
