using System.Collections.Generic;

namespace ZenteLix.Model
{
    /// <summary>
    /// An order with its results, as the order's detail returns them.
    /// </summary>
    public class ZadankaSVysledky
    {
        public ZadankaSVysledky(Zadanka zadanka, List<Vysledek> vysledky)
        {
            Zadanka = zadanka;
            Vysledky = vysledky;
        }

        public Zadanka Zadanka { get; set; }
        public List<Vysledek> Vysledky { get; set; }
    }
}
