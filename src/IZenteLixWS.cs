using System;
using System.Collections.Generic;

namespace ZenteLix
{
    /// <summary>
    /// The laboratory's web service (Consts.WS_URL). Every operation answers a result code that
    /// ZenteLixWSManager translates: 0 success, 100 not authenticated, the rest per operation.
    /// </summary>
    public interface IZenteLixWS
    {
        int Login(int icp, string pin, out string errorMessage, out Model.Konfigurace konfigurace);

        int VratSeznamZadanek(string cisloPojistenceNeboPrijmeni, DateTime datumOd, out Model.SeznamZadanek seznamZadanek, out string errorMessage);

        int VratSeznamVysledku(string cisloPojistenceNeboPrijmeni, DateTime datumOd, out Model.SeznamVysledku seznamVysledku, out string errorMessage);

        int VratDetailZadanky(int id, short pozadovanyFormat, out Model.Zadanka zadanka, out string errorMessage, out List<Model.Vysledek> vysledky);

        int VratDetailVysledku(int id, bool pdf, out byte[] vysledek, out string errorMessage);

        int VratDostupneAdresySvozu(out List<Model.SvozAdresa> adresy, out string errorMessage);

        int ObjednatSvoz(int? idAdresy, string ulice, int? cislo, string obec, string psc, string upresneniAdresy, out string errorMessage);
    }
}
