using System.Collections.Generic;
using System.Linq;

namespace ZenteLix.Model
{
    /// <summary>
    /// Třída reprezentující seznam žádanek na jednu osobu
    /// </summary>
    public class SeznamZadanek
    {
        public SeznamZadanek()
        {
            Zadanky = new List<Zadanka>();
            Pacienti = new List<VolbaPacienta>();
        }

        /// <summary>
        /// Seznam žádanek na jednu osobu
        /// </summary>
        public List<Zadanka> Zadanky { get; set; }
        /// <summary>
        /// Seznam získaný z webové služby, když bude nalezeno více pacientů
        /// </summary>
        public List<VolbaPacienta> Pacienti { get; set; }

        /// <summary>
        /// True whenever no requests are present. This holds even if Pacienti is also empty, so an
        /// empty result reads as "several patients found".
        /// </summary>
        public bool NalezenoVicePacientu => this.Zadanky == null || this.Zadanky.Count() == 0;
    }
}
