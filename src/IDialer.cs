namespace ZenteLix
{
    /// <summary>
    /// Places a phone call through the platform.
    /// </summary>
    public interface IDialer
    {
        void Dial(string number);
    }
}
