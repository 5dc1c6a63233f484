/*
 * Pairs an integer id with address text; selection returns only the id.
 */
namespace ZenteLix.Model
{
    public class SvozAdresa
    {
        public SvozAdresa(int id, string adresa)
        {
            Id = id;
            Adresa = adresa;
        }

        public int Id { get; set; }
        public string Adresa { get; set; }
    }
}
