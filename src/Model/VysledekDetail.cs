namespace ZenteLix.Model
{
    /// <summary>
    /// A result's document and its type.
    /// </summary>
    public class VysledekDetail
    {
        public VysledekDetail(Consts.LaboratoryResultTypes resultType, byte[] obsah)
        {
            ResultType = resultType;
            Obsah = obsah;
        }

        public Consts.LaboratoryResultTypes ResultType { get; set; }
        public byte[] Obsah { get; set; }
    }
}
