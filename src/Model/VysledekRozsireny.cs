/*
 * Holds one result record linked to a request and a patient. The constructor copies the scalar
 * values straight into properties and groups the four flattened patient arguments into a
 * ZadankaPacient. The two FORMAT_VYSLEDKU constants give named codes, 10 and 20, for Format.
 */
namespace ZenteLix.Model
{
    using System;

    public class VysledekRozsireny
    {
        public VysledekRozsireny(
        int id,
        int? zadankaId,
        String zadankaCarovyKod,
        DateTime vytvoreno,
        int? icp,
        String pacient_CisloPojistence,
        String pacient_Jmeno,
        String pacient_Prijmeni,
        DateTime? pacient_DatumNarozeni,
        short format)
        {
            this.Id = id;
            this.ZadankaId = zadankaId;
            this.ZadankaCarovyKod = zadankaCarovyKod;
            this.Vytvoreno = vytvoreno;
            this.ICP = icp;
            // The patient object is always created here, even when every patient argument is null,
            // so Pacient is non-null after construction.
            Pacient = new ZadankaPacient(pacient_CisloPojistence, pacient_Jmeno, pacient_Prijmeni, pacient_DatumNarozeni);
            Format = format;
        }

        public int Id { get; set; }
        public int? ZadankaId { get; set; }
        public string ZadankaCarovyKod { get; set; }
        public DateTime Vytvoreno { get; set; }
        public int? ICP { get; set; }
        public ZadankaPacient Pacient { get; set; }
        public short Format { get; set; }

        public const short FORMAT_VYSLEDKU_DASTA = 10;
        public const short FORMAT_VYSLEDKU_PDF = 20;
    }
}
