using Xamarin.Forms;
using ZenteLix.ViewModel;
using ZenteLix.Model;

namespace ZenteLix.View
{
    public class LaboratoryResult : ContentPage
    {
        /// <summary>
        /// Typ obsahu, které se bude zobrazovat v tomto ContentPage. Zda je HTML, nebo PDF
        /// </summary>
        public enum ContentTypes { HTML, PDF };

        public LaboratoryResult(Consts.LaboratoryResultTypes resultType, byte[] data)
        {
            // Every result type other than DASTA is shown as PDF.
            ContentType = ContentTypes.PDF;

            if (resultType == Consts.LaboratoryResultTypes.DASTA)
            {
                ContentType = ContentTypes.HTML;
            }

            Data = data;

            // On Android the page is shown without a navigation bar; other platforms keep the
            // default.
            if (Device.OS == TargetPlatform.Android)
                NavigationPage.SetHasNavigationBar(this, false);

        }

        public byte[] Data { get; set; }

        public ContentTypes ContentType { get; set; }
    }
}
