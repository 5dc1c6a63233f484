// The stand-in for the laboratory's web service (Consts.WS_URL), which cannot be reached here.
// It works on an in-memory data set built at construction, with every date relative to
// DateTime.Today, and answers each IZenteLixWS operation with the result codes that
// ZenteLixWSManager documents, computed from that data.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using ZenteLix.Model;

namespace ZenteLix.Phone
{
    /// <summary>
    /// A pickup recorded by LaboratoryService.ObjednatSvoz, as it was ordered.
    /// </summary>
    public class ObjednanySvoz
    {
        public int Icp { get; set; }
        public int? IdAdresy { get; set; }
        public string Ulice { get; set; }
        public int? Cislo { get; set; }
        public string Obec { get; set; }
        public string Psc { get; set; }
        public string UpresneniAdresy { get; set; }
        public DateTime Objednano { get; set; }
    }

    /// <summary>
    /// The data set (ages relative to today; results are created one day after their order):
    ///
    /// Account ICP 12345678, PIN "1234", active. Pickup addresses 1 "Praha, Vinohradská 12",
    /// 2 "Praha, Karlovo náměstí 5". Patients:
    ///   Jan Novák, 8001011238, born 1.1.1980
    ///     order 1001, state 100, 10 days:  result 5001 DASTA, result 5002 PDF
    ///     order 1002, state 90, 2 months:  result 5003 DASTA
    ///     order 1003, state 100, 4 months: result 5004 PDF, result 5005 DASTA
    ///     order 1004, state 100, 9 months: result 5006 PDF
    ///     order 1005, state 100, 3 years:  result 5007 DASTA
    ///     order 1006, state 10, 1 day;  order 1007, state 20, 3 days (no results)
    ///   Petr Novák, 7505123461, born 12.5.1975 (shares the surname with Jan Novák)
    ///     order 1008, state 50, 1 month (no results)
    ///     order 1009, state 90, 20 days:   result 5008 DASTA, result 5009 PDF without a document
    ///   Eva Svobodová, 8553152476, born 15.3.1985
    ///     order 1010, state 100, 14 days:  result 5010 PDF, result 5011 DASTA
    ///
    /// Account ICP 87654321, PIN "4321", active. Pickup address 3 "Brno, Masarykova 31". Patient:
    ///   Karel Dvořák, 6207201363, born 20.7.1962
    ///     order 2001, state 100, 5 days:   result 6001 DASTA, result 6002 PDF
    ///     order 2002, state 10, 1 day (no results)
    ///
    /// Account ICP 11223344, PIN "9999", blocked. Pickup address 4 "Ostrava, Nádražní 8". Patient:
    ///   Alena Malá, 9061024324, born 2.11.1990
    ///     order 3001, state 100, 20 days:  result 7001 PDF
    ///
    /// Call centre: +420 222 333 444; Monday to Thursday 6:30 - 18:00, Friday 6:30 - 15:00,
    /// Saturday 8:00 - 12:00, Sunday closed (null).
    /// </summary>
    public class LaboratoryService : ZenteLix.IZenteLixWS
    {
        private class Ucet
        {
            public int Icp;
            public string Pin;
            public bool Blokovan;
            public List<Pacient> Pacienti = new List<Pacient>();
            public List<ZadankaZaznam> Zadanky = new List<ZadankaZaznam>();
            public List<VysledekZaznam> Vysledky = new List<VysledekZaznam>();
            public List<SvozAdresa> Adresy = new List<SvozAdresa>();
        }

        private class Pacient
        {
            public string CisloPojistence;
            public string Jmeno;
            public string Prijmeni;
            public DateTime DatumNarozeni;
        }

        private class ZadankaZaznam
        {
            public int Id;
            public DateTime DatumVytvoreni;
            public short Stav;
            public Pacient Pacient;
            public string CarovyKod => "ZL" + Id;
        }

        private class VysledekZaznam
        {
            public int Id;
            public ZadankaZaznam Zadanka;
            public DateTime Vytvoreno;
            public short Format;
            /// <summary>
            /// The measured values: test, value, unit, reference range. Null: no document yet.
            /// </summary>
            public string[][] Hodnoty;
        }

        private static readonly string[][] KrevniObraz =
        {
            new[] { "Leukocyty", "6,2", "10^9/l", "4,0 - 10,0" },
            new[] { "Erytrocyty", "4,8", "10^12/l", "4,0 - 5,8" },
            new[] { "Hemoglobin", "145", "g/l", "135 - 175" },
        };

        private static readonly string[][] Biochemie =
        {
            new[] { "Glukóza", "5,4", "mmol/l", "3,9 - 5,6" },
            new[] { "Kreatinin", "88", "µmol/l", "64 - 104" },
            new[] { "Cholesterol", "5,9", "mmol/l", "2,9 - 5,0" },
        };

        private readonly object _zamek = new object();
        private readonly List<Ucet> _ucty = new List<Ucet>();
        private readonly Konfigurace _konfigurace;
        private Ucet _prihlaseny;

        /// <summary>
        /// Pickups ordered so far, oldest first.
        /// </summary>
        public List<ObjednanySvoz> ObjednaneSvozy { get; } = new List<ObjednanySvoz>();

        public LaboratoryService()
        {
            DateTime dnes = DateTime.Today;
            const short DASTA = VysledekRozsireny.FORMAT_VYSLEDKU_DASTA;
            const short PDF = VysledekRozsireny.FORMAT_VYSLEDKU_PDF;

            Ucet praha = PridejUcet(12345678, "1234", false, new SvozAdresa(1, "Praha, Vinohradská 12"), new SvozAdresa(2, "Praha, Karlovo náměstí 5"));
            Pacient jan = PridejPacienta(praha, "8001011238", "Jan", "Novák", new DateTime(1980, 1, 1));
            Pacient petr = PridejPacienta(praha, "7505123461", "Petr", "Novák", new DateTime(1975, 5, 12));
            Pacient eva = PridejPacienta(praha, "8553152476", "Eva", "Svobodová", new DateTime(1985, 3, 15));

            ZadankaZaznam z = PridejZadanku(praha, 1001, jan, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddDays(-10));
            PridejVysledek(praha, 5001, z, DASTA, KrevniObraz);
            PridejVysledek(praha, 5002, z, PDF, Biochemie);
            z = PridejZadanku(praha, 1002, jan, Zadanka.STAV_ZADANKY_CASTECNE_ZVALIDOVANO, dnes.AddMonths(-2));
            PridejVysledek(praha, 5003, z, DASTA, Biochemie);
            z = PridejZadanku(praha, 1003, jan, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddMonths(-4));
            PridejVysledek(praha, 5004, z, PDF, KrevniObraz);
            PridejVysledek(praha, 5005, z, DASTA, KrevniObraz);
            z = PridejZadanku(praha, 1004, jan, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddMonths(-9));
            PridejVysledek(praha, 5006, z, PDF, Biochemie);
            z = PridejZadanku(praha, 1005, jan, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddYears(-3));
            PridejVysledek(praha, 5007, z, DASTA, Biochemie);
            PridejZadanku(praha, 1006, jan, Zadanka.STAV_ZADANKY_NA_CESTE, dnes.AddDays(-1));
            PridejZadanku(praha, 1007, jan, Zadanka.STAV_ZADANKY_PRIJATO_LABORATORI, dnes.AddDays(-3));
            PridejZadanku(praha, 1008, petr, Zadanka.STAV_ZADANKY_ZMERENO, dnes.AddMonths(-1));
            z = PridejZadanku(praha, 1009, petr, Zadanka.STAV_ZADANKY_CASTECNE_ZVALIDOVANO, dnes.AddDays(-20));
            PridejVysledek(praha, 5008, z, DASTA, KrevniObraz);
            PridejVysledek(praha, 5009, z, PDF, null);
            z = PridejZadanku(praha, 1010, eva, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddDays(-14));
            PridejVysledek(praha, 5010, z, PDF, KrevniObraz);
            PridejVysledek(praha, 5011, z, DASTA, Biochemie);

            Ucet brno = PridejUcet(87654321, "4321", false, new SvozAdresa(3, "Brno, Masarykova 31"));
            Pacient karel = PridejPacienta(brno, "6207201363", "Karel", "Dvořák", new DateTime(1962, 7, 20));
            z = PridejZadanku(brno, 2001, karel, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddDays(-5));
            PridejVysledek(brno, 6001, z, DASTA, Biochemie);
            PridejVysledek(brno, 6002, z, PDF, KrevniObraz);
            PridejZadanku(brno, 2002, karel, Zadanka.STAV_ZADANKY_NA_CESTE, dnes.AddDays(-1));

            Ucet ostrava = PridejUcet(11223344, "9999", true, new SvozAdresa(4, "Ostrava, Nádražní 8"));
            Pacient alena = PridejPacienta(ostrava, "9061024324", "Alena", "Malá", new DateTime(1990, 11, 2));
            z = PridejZadanku(ostrava, 3001, alena, Zadanka.STAV_ZADANKY_ZVALIDOVANO_HOTOVO, dnes.AddDays(-20));
            PridejVysledek(ostrava, 7001, z, PDF, KrevniObraz);

            PracovniDoba Doba(double od, double doHodin) => new PracovniDoba { CasOd = dnes.AddHours(od), CasDo = dnes.AddHours(doHodin) };
            _konfigurace = new Konfigurace("+420 222 333 444", new KonfiguraceCallCentrumPracovniDoby
            {
                Pondeli = Doba(6.5, 18),
                Utery = Doba(6.5, 18),
                Streda = Doba(6.5, 18),
                Ctvrtek = Doba(6.5, 18),
                Patek = Doba(6.5, 15),
                Sobota = Doba(8, 12),
                Nedele = null, // closed
            });
        }

        public int Login(int icp, string pin, out string errorMessage, out Konfigurace konfigurace)
        {
            lock (_zamek)
            {
                // Any failed attempt logs the previous account out.
                _prihlaseny = null;
                konfigurace = null;
                Ucet ucet = _ucty.FirstOrDefault(u => u.Icp == icp);
                if (ucet == null || ucet.Pin != pin)
                {
                    errorMessage = "Invalid ICP or PIN.";
                    return 100;
                }
                if (ucet.Blokovan)
                {
                    errorMessage = "The account is blocked.";
                    return 110;
                }
                _prihlaseny = ucet;
                konfigurace = _konfigurace;
                errorMessage = null;
                return 0;
            }
        }

        public int VratSeznamZadanek(string cisloPojistenceNeboPrijmeni, DateTime datumOd, out SeznamZadanek seznamZadanek, out string errorMessage)
        {
            lock (_zamek)
            {
                seznamZadanek = null;
                int kod = NajdiPacienty(cisloPojistenceNeboPrijmeni, out List<Pacient> pacienti, out errorMessage);
                if (kod != 0)
                    return kod;

                seznamZadanek = new SeznamZadanek();
                if (pacienti.Count > 1)
                {
                    seznamZadanek.Pacienti = pacienti.Select(NovaVolbaPacienta).ToList();
                }
                else if (pacienti.Count == 1)
                {
                    seznamZadanek.Zadanky = _prihlaseny.Zadanky
                        .Where(z => z.Pacient == pacienti[0] && z.DatumVytvoreni >= datumOd)
                        .OrderByDescending(z => z.DatumVytvoreni)
                        .Select(NovaZadanka)
                        .ToList();
                }
                return 0;
            }
        }

        public int VratSeznamVysledku(string cisloPojistenceNeboPrijmeni, DateTime datumOd, out SeznamVysledku seznamVysledku, out string errorMessage)
        {
            lock (_zamek)
            {
                seznamVysledku = null;
                int kod = NajdiPacienty(cisloPojistenceNeboPrijmeni, out List<Pacient> pacienti, out errorMessage);
                if (kod != 0)
                    return kod;

                seznamVysledku = new SeznamVysledku();
                if (pacienti.Count > 1)
                {
                    seznamVysledku.Pacienti = pacienti.Select(NovaVolbaPacienta).ToList();
                }
                else if (pacienti.Count == 1)
                {
                    seznamVysledku.Vysledky = _prihlaseny.Vysledky
                        .Where(v => v.Zadanka.Pacient == pacienti[0] && v.Vytvoreno >= datumOd)
                        .OrderByDescending(v => v.Vytvoreno)
                        .Select(v => new VysledekRozsireny(v.Id, v.Zadanka.Id, v.Zadanka.CarovyKod, v.Vytvoreno, _prihlaseny.Icp,
                            v.Zadanka.Pacient.CisloPojistence, v.Zadanka.Pacient.Jmeno, v.Zadanka.Pacient.Prijmeni, v.Zadanka.Pacient.DatumNarozeni, v.Format))
                        .ToList();
                }
                return 0;
            }
        }

        public int VratDetailZadanky(int id, short pozadovanyFormat, out Zadanka zadanka, out string errorMessage, out List<Vysledek> vysledky)
        {
            lock (_zamek)
            {
                zadanka = null;
                vysledky = null;
                if (!JePrihlasen(out errorMessage))
                    return 100;

                ZadankaZaznam zaznam = _prihlaseny.Zadanky.FirstOrDefault(z => z.Id == id);
                if (zaznam == null)
                {
                    errorMessage = "Order " + id + " does not exist.";
                    return 300;
                }
                if (!Enum.IsDefined(typeof(Consts.TypesOfFileWithResult), (int)pozadovanyFormat))
                {
                    errorMessage = "Unknown result format " + pozadovanyFormat + ".";
                    return 320;
                }

                // Dasta ("DASTA+PDF") gives both kinds, Pdf only PDF results, Ocs ("DASTA") only DASTA.
                var format = (Consts.TypesOfFileWithResult)pozadovanyFormat;
                zadanka = NovaZadanka(zaznam);
                vysledky = _prihlaseny.Vysledky
                    .Where(v => v.Zadanka == zaznam
                        && (format == Consts.TypesOfFileWithResult.Dasta
                            || (format == Consts.TypesOfFileWithResult.Pdf && v.Format == VysledekRozsireny.FORMAT_VYSLEDKU_PDF)
                            || (format == Consts.TypesOfFileWithResult.Ocs && v.Format == VysledekRozsireny.FORMAT_VYSLEDKU_DASTA)))
                    .OrderByDescending(v => v.Vytvoreno)
                    .Select(v => new Vysledek(v.Id, v.Vytvoreno, v.Format))
                    .ToList();
                return 0;
            }
        }

        /// <summary>
        /// The document's kind follows the result's format (the app always asks with pdf true):
        /// a PDF for a PDF result, an HTML page for a DASTA result.
        /// </summary>
        public int VratDetailVysledku(int id, bool pdf, out byte[] vysledek, out string errorMessage)
        {
            lock (_zamek)
            {
                vysledek = null;
                if (!JePrihlasen(out errorMessage))
                    return 100;

                VysledekZaznam zaznam = _prihlaseny.Vysledky.FirstOrDefault(v => v.Id == id);
                if (zaznam == null || zaznam.Hodnoty == null)
                {
                    errorMessage = zaznam == null ? "Result " + id + " does not exist." : "Result " + id + " has no document.";
                    return 400;
                }
                vysledek = zaznam.Format == VysledekRozsireny.FORMAT_VYSLEDKU_PDF ? VytvorPdf(zaznam) : VytvorHtml(zaznam);
                return 0;
            }
        }

        public int VratDostupneAdresySvozu(out List<SvozAdresa> adresy, out string errorMessage)
        {
            lock (_zamek)
            {
                adresy = null;
                if (!JePrihlasen(out errorMessage))
                    return 100;

                adresy = _prihlaseny.Adresy.Select(a => new SvozAdresa(a.Id, a.Adresa)).ToList();
                return 0;
            }
        }

        public int ObjednatSvoz(int? idAdresy, string ulice, int? cislo, string obec, string psc, string upresneniAdresy, out string errorMessage)
        {
            lock (_zamek)
            {
                if (!JePrihlasen(out errorMessage))
                    return 100;

                bool maUlici = !string.IsNullOrWhiteSpace(ulice);
                bool maObec = !string.IsNullOrWhiteSpace(obec);
                bool maPsc = !string.IsNullOrWhiteSpace(psc);
                bool adresaZadana = maUlici || cislo.HasValue || maObec || maPsc;

                if (idAdresy.HasValue && !_prihlaseny.Adresy.Any(a => a.Id == idAdresy.Value))
                {
                    errorMessage = "Unknown pickup address " + idAdresy.Value + ".";
                    return 600;
                }
                if (!idAdresy.HasValue && !adresaZadana)
                {
                    errorMessage = "The address must be given.";
                    return 600;
                }
                if (adresaZadana)
                {
                    // A new address (no id) or an edited one (id plus fields) must be complete.
                    if (!maUlici)
                    {
                        errorMessage = "The street must be given.";
                        return 610;
                    }
                    if (!cislo.HasValue)
                    {
                        errorMessage = "The house number must be given.";
                        return 612;
                    }
                    if (!maObec)
                    {
                        errorMessage = "The town must be given.";
                        return 614;
                    }
                    if (!maPsc)
                    {
                        errorMessage = "The postcode must be given.";
                        return 616;
                    }
                }

                ObjednaneSvozy.Add(new ObjednanySvoz
                {
                    Icp = _prihlaseny.Icp,
                    IdAdresy = idAdresy,
                    Ulice = ulice,
                    Cislo = cislo,
                    Obec = obec,
                    Psc = psc,
                    UpresneniAdresy = upresneniAdresy,
                    Objednano = DateTime.Now,
                });
                return 0;
            }
        }

        private bool JePrihlasen(out string errorMessage)
        {
            errorMessage = _prihlaseny == null ? "Not authenticated." : null;
            return _prihlaseny != null;
        }

        /// <summary>
        /// Patients of the logged-in account whose insured number equals the trimmed text or whose
        /// surname equals it ignoring case.
        /// </summary>
        private int NajdiPacienty(string text, out List<Pacient> pacienti, out string errorMessage)
        {
            pacienti = null;
            if (!JePrihlasen(out errorMessage))
                return 100;
            if (string.IsNullOrWhiteSpace(text))
            {
                errorMessage = "The insured number or surname is missing.";
                return 200;
            }
            string hledany = text.Trim();
            pacienti = _prihlaseny.Pacienti
                .Where(p => p.CisloPojistence == hledany || string.Equals(p.Prijmeni, hledany, StringComparison.OrdinalIgnoreCase))
                .ToList();
            return 0;
        }

        private Ucet PridejUcet(int icp, string pin, bool blokovan, params SvozAdresa[] adresy)
        {
            var ucet = new Ucet { Icp = icp, Pin = pin, Blokovan = blokovan };
            ucet.Adresy.AddRange(adresy);
            _ucty.Add(ucet);
            return ucet;
        }

        private static Pacient PridejPacienta(Ucet ucet, string cisloPojistence, string jmeno, string prijmeni, DateTime datumNarozeni)
        {
            var pacient = new Pacient { CisloPojistence = cisloPojistence, Jmeno = jmeno, Prijmeni = prijmeni, DatumNarozeni = datumNarozeni };
            ucet.Pacienti.Add(pacient);
            return pacient;
        }

        private static ZadankaZaznam PridejZadanku(Ucet ucet, int id, Pacient pacient, short stav, DateTime datumVytvoreni)
        {
            var zadanka = new ZadankaZaznam { Id = id, Pacient = pacient, Stav = stav, DatumVytvoreni = datumVytvoreni };
            ucet.Zadanky.Add(zadanka);
            return zadanka;
        }

        private static void PridejVysledek(Ucet ucet, int id, ZadankaZaznam zadanka, short format, string[][] hodnoty)
        {
            ucet.Vysledky.Add(new VysledekZaznam { Id = id, Zadanka = zadanka, Vytvoreno = zadanka.DatumVytvoreni.AddDays(1).AddHours(14), Format = format, Hodnoty = hodnoty });
        }

        private static VolbaPacienta NovaVolbaPacienta(Pacient p)
        {
            return new VolbaPacienta(p.CisloPojistence, p.Jmeno, p.Prijmeni, p.DatumNarozeni);
        }

        private Zadanka NovaZadanka(ZadankaZaznam z)
        {
            return new Zadanka(z.Id, z.CarovyKod, z.DatumVytvoreni, z.Stav, _prihlaseny.Icp, z.Pacient.CisloPojistence, z.Pacient.Jmeno, z.Pacient.Prijmeni, z.Pacient.DatumNarozeni);
        }

        /// <summary>
        /// The text lines of a result's document: patient, order, date, then one line per value.
        /// </summary>
        private static List<string> RadkyDokumentu(VysledekZaznam v)
        {
            Pacient p = v.Zadanka.Pacient;
            return new List<string>
            {
                "Laboratory result " + v.Id,
                string.Format(CultureInfo.InvariantCulture, "Patient: {0} {1}, {2}, born {3:d.M.yyyy}", p.Prijmeni, p.Jmeno, p.CisloPojistence.Insert(6, "/"), p.DatumNarozeni),
                string.Format(CultureInfo.InvariantCulture, "Order: {0} ({1}), created {2:d.M.yyyy}", v.Zadanka.Id, v.Zadanka.CarovyKod, v.Zadanka.DatumVytvoreni),
                string.Format(CultureInfo.InvariantCulture, "Result created: {0:d.M.yyyy HH:mm}", v.Vytvoreno),
            };
        }

        /// <summary>
        /// A one-page PDF 1.4 with the result's lines in Helvetica (WinAnsiEncoding).
        /// </summary>
        private static byte[] VytvorPdf(VysledekZaznam v)
        {
            List<string> radky = RadkyDokumentu(v);
            radky.Add("");
            radky.AddRange(v.Hodnoty.Select(h => string.Format("{0}: {1} {2} (reference {3})", h[0], h[1], h[2], h[3])));

            var text = new StringBuilder("BT\n/F1 12 Tf\n16 TL\n50 790 Td\n");
            foreach (string radek in radky)
                text.Append('(').Append(PdfText(radek)).Append(") Tj T*\n");
            text.Append("ET");

            string[] objekty =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
            };

            // Every character stands for one byte (Latin-1), so string lengths are byte offsets.
            var pdf = new StringBuilder("%PDF-1.4\n%\u00E2\u00E3\u00CF\u00D3\n");
            var offsety = new List<int>();
            for (int i = 0; i < objekty.Length; i++)
            {
                offsety.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objekty[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objekty.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsety)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objekty.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        /// <summary>
        /// Escapes a PDF string literal; letters outside Latin-1 (č, ř, ...) lose their accent.
        /// </summary>
        private static string PdfText(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                char znak = c > '\u00FF' ? c.ToString().Normalize(NormalizationForm.FormD)[0] : c;
                if (znak > '\u00FF' || (znak >= '\u0080' && znak < '\u00A0'))
                    znak = '?';
                if (znak == '(' || znak == ')' || znak == '\\')
                    sb.Append('\\');
                sb.Append(znak);
            }
            return sb.ToString();
        }

        /// <summary>
        /// An HTML page (UTF-8) with the result's lines and a table of its values.
        /// </summary>
        private static byte[] VytvorHtml(VysledekZaznam v)
        {
            List<string> radky = RadkyDokumentu(v);
            var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(radky[0])).Append("</title></head>\n<body>\n<h1>")
                .Append(WebUtility.HtmlEncode(radky[0])).Append("</h1>\n");
            foreach (string radek in radky.Skip(1))
                html.Append("<p>").Append(WebUtility.HtmlEncode(radek)).Append("</p>\n");
            html.Append("<table>\n<tr><th>Test</th><th>Value</th><th>Unit</th><th>Reference</th></tr>\n");
            foreach (string[] h in v.Hodnoty)
                html.Append("<tr>").Append(string.Concat(h.Select(b => "<td>" + WebUtility.HtmlEncode(b) + "</td>"))).Append("</tr>\n");
            html.Append("</table>\n</body>\n</html>\n");
            return Encoding.UTF8.GetBytes(html.ToString());
        }
    }
}
