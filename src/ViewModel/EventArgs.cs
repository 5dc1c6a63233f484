/*
 * Event payloads that view models raise for their pages. They cover dialog texts, the answer of a
 * yes/no dialog going back, combo and address choices in both directions, and the order or result
 * detail to open. They carry data only and have no behaviour.
 */
using System;
using System.Collections.Generic;
using ZenteLix.Model;

namespace ZenteLix.ViewModel
{
    public class RaiseDialogEventArgs : EventArgs
    {
        public RaiseDialogEventArgs(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Adds button captions to the plain dialog's title and text. The page's answer goes back
    /// through the view model's SendYesNoDialogResult.
    /// </summary>
    public class RaiseYesNoDialogEventArgs : RaiseDialogEventArgs
    {
        public RaiseYesNoDialogEventArgs(string title, string description, string yesButtonTitle, string noButtonTitle)
            : base(title, description)
        {
            YesButtonTitle = yesButtonTitle;
            NoButtonTitle = noButtonTitle;
        }

        public string YesButtonTitle { get; set; }
        public string NoButtonTitle { get; set; }
    }

    public class RaiseYesNoDialogResultEventArgs : EventArgs
    {
        public RaiseYesNoDialogResultEventArgs(bool result)
        {
            Result = result;
        }

        public bool Result { get; set; }
    }

    /// <summary>
    /// SettingsParam names the setting the choice is for. The Settings page passes Items, Title and
    /// SettingsParam to the modal picker.
    /// </summary>
    public class SelectComboValueEventArgs : EventArgs
    {
        public SelectComboValueEventArgs(Dictionary<string, string> items, string title, Consts.SettingsParams settingsParam)
        {
            Items = items;
            Title = title;
            SettingsParam = settingsParam;
        }

        public Dictionary<string, string> Items { get; set; }
        public string Title { get; set; }
        public Consts.SettingsParams SettingsParam { get; set; }
    }

    public class SelectAndReturnEventArgs : EventArgs
    {
        public SelectAndReturnEventArgs(string selectedValue)
        {
            SelectedValue = selectedValue;
        }

        public string SelectedValue { get; set; }
    }

    public class SelectAddressValueEventArgs : EventArgs
    {
        public SelectAddressValueEventArgs(List<SvozAdresa> items)
        {
            Items = items;
        }

        public List<SvozAdresa> Items { get; set; }
    }

    /// <summary>
    /// Only the address id travels back. Collection_Addresses hands it to the pickup view model's
    /// SetSelectedAddressId.
    /// </summary>
    public class SelectAndReturnAddressValueEventArgs : EventArgs
    {
        public SelectAndReturnAddressValueEventArgs(int id)
        {
            Id = id;
        }

        public int Id { get; set; }
    }

    public class OrderDetailEventArgs : EventArgs
    {
        public OrderDetailEventArgs(ZadankaSVysledky zadankaSVysledky)
        {
            ZadankaSVysledky = zadankaSVysledky;
        }

        public ZadankaSVysledky ZadankaSVysledky { get; set; }
    }

    /// <summary>
    /// Wraps a VysledekDetail; the Results page passes its ResultType and Obsah to the
    /// LaboratoryResult page.
    /// </summary>
    public class LaboratoryResultDetailEventArgs : EventArgs
    {
        public LaboratoryResultDetailEventArgs(VysledekDetail detail)
        {
            Detail = detail;
        }

        public VysledekDetail Detail { get; set; }
    }
}
