namespace ZenteLix
{
    /// <summary>
    /// The platform's loading indicator.
    /// </summary>
    public interface IHud
    {
        void Show(string message);

        void Hide();
    }
}
