/*
 * Static wrappers over the Plugin.Settings store. Each property reads its value under its own name
 * and falls back to a default. Each write goes through Save, which stores the value and then
 * notifies SettingHasChanged subscribers with a null sender. Listeners learn only that something
 * changed, not which setting.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace ZenteLix.Helpers
{
    /// <summary>
    /// The app's stored settings. Every change raises SettingHasChanged.
    /// </summary>
    public static class Settings
    {
        static ISettings AppSettings => CrossSettings.Current;

        public static event EventHandler SettingHasChanged;

        static void Save(string key, string value)
        {
            AppSettings.AddOrUpdateValue(key, value);
            // The event is raised after the store is updated, so handlers that read any property
            // already see the new value.
            SettingHasChanged?.Invoke(null, EventArgs.Empty);
        }

        static void Save(string key, bool value)
        {
            AppSettings.AddOrUpdateValue(key, value);
            SettingHasChanged?.Invoke(null, EventArgs.Empty);
        }

        public static string PrihlasovaciUdaje_ICP
        {
            get { return AppSettings.GetValueOrDefault(nameof(PrihlasovaciUdaje_ICP), string.Empty); }
            set { Save(nameof(PrihlasovaciUdaje_ICP), value); }
        }

        public static bool PrihlasovaciUdaje_PamatovatICP
        {
            get { return AppSettings.GetValueOrDefault(nameof(PrihlasovaciUdaje_PamatovatICP), false); }
            set { Save(nameof(PrihlasovaciUdaje_PamatovatICP), value); }
        }

        public static bool SouhlasSeSmlouvouEULA
        {
            get { return AppSettings.GetValueOrDefault(nameof(SouhlasSeSmlouvouEULA), false); }
            set { Save(nameof(SouhlasSeSmlouvouEULA), value); }
        }

        /// <summary>
        /// A key of ViewModel.Settings.FormatyVysledku; DASTA+PDF unless chosen otherwise.
        /// </summary>
        public static string FormatVysledku
        {
            // The default is the number of TypesOfFileWithResult.Dasta written as text, matching
            // how the choice keys are stored as strings.
            get { return AppSettings.GetValueOrDefault(nameof(FormatVysledku), ((int)Consts.TypesOfFileWithResult.Dasta).ToString()); }
            set { Save(nameof(FormatVysledku), value); }
        }

        /// <summary>
        /// A key of Consts.SearchingPeriods (months); half a year unless chosen otherwise.
        /// </summary>
        public static string ZobrazovatZadankyZaPoslednichMesicu
        {
            // Months are kept as text, for example "6", so readers must parse the string to get a
            // number.
            get { return AppSettings.GetValueOrDefault(nameof(ZobrazovatZadankyZaPoslednichMesicu), 6.ToString()); }
            set { Save(nameof(ZobrazovatZadankyZaPoslednichMesicu), value); }
        }
    }
}
