using System;

namespace ZenteLix.Model
{
    /// <summary>
    /// One lab result of an order.
    /// </summary>
    public class Vysledek
    {
        public Vysledek(int id, DateTime vlozeno, short format)
        {
            Id = id;
            Vlozeno = vlozeno;
            Format = format;
        }

        public int Id { get; set; }
        public DateTime Vlozeno { get; set; }
        /// <summary>
        /// One of the VysledekRozsireny.FORMAT_VYSLEDKU_* constants.
        /// </summary>
        public short Format { get; set; }
    }
}
