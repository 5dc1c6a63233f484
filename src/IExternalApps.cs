using System;

namespace ZenteLix
{
    /// <summary>
    /// Hands documents to other apps installed on the device.
    /// </summary>
    public interface IExternalApps
    {
        Consts.ExternalAppsResults OpenPDF(byte[] data, out Exception exception);

        void OpenStore(string packageId);
    }
}
