/*
 * A XAML markup extension that looks up a localized string by resource name and key. It caches one
 * ResourceManager per resource name across all uses, so each manager is built only once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenteLix.Controls
{
    /// <summary>
    /// {localControls:Translate ResxName=…, Key=…}: the string Key of the resources ResxName in
    /// the app's assembly, in the current UI culture.
    /// </summary>
    [ContentProperty("Key")]
    public class TranslateExtension : IMarkupExtension
    {
        static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();

        public string ResxName { get; set; }

        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (ResxName == null || Key == null)
                return string.Empty;

            ResourceManager manager;
            // The lookup and the insert happen under one lock. Two callers with the same name
            // therefore never both add it, which matters because Add throws on a duplicate key.
            lock (managers)
            {
                if (!managers.TryGetValue(ResxName, out manager))
                {
                    manager = new ResourceManager(ResxName, typeof(TranslateExtension).GetTypeInfo().Assembly);
                    managers.Add(ResxName, manager);
                }
            }
            // A key with no entry shows the key itself. For example, Key=resx_Login with no
            // matching entry displays "resx_Login".
            return manager.GetString(Key, CultureInfo.CurrentUICulture) ?? Key;
        }
    }
}
