/*
 * Base view model that raises events asking a view to show a message or yes/no dialog, and another
 * event that passes the chosen answer back to subscribers. It also shows and hides a loading
 * indicator through a platform service and raises property change notifications for data binding.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace ZenteLix.ViewModel {
  public class ViewModelBase : INotifyPropertyChanged {
    public delegate void RaiseDialogEventHandler (object sender, RaiseDialogEventArgs e);

    public event RaiseDialogEventHandler RaiseDialog;

    public delegate void RaiseYesNoDialogEventHandler (object sender, RaiseYesNoDialogEventArgs e);

    public event RaiseYesNoDialogEventHandler RaiseYesNoDialog;

    public delegate void RaiseYesNoDialogResultEventHandler (object sender, RaiseYesNoDialogResultEventArgs e);

    public event RaiseYesNoDialogResultEventHandler RaiseYesNoDialogResult;

    /// <summary>
    /// The description defaults to null, so a dialog can be requested with only a title.
    /// </summary>
    public void ShowDialog (string title, string description = null)
    {
      this.RaiseDialog?.Invoke (this, new RaiseDialogEventArgs (title, description));
    }

    public void ShowYesNoDialog (
      string title,
      string description,
      string yesButtonTitle,
      string noButtonTitle
    )
    {
      this.RaiseYesNoDialog?.Invoke (
        this,
        new RaiseYesNoDialogEventArgs (title, description, yesButtonTitle, noButtonTitle)
      );
    }

    /// <summary>
    /// Nothing ties this result to a particular yes/no request, so subscribers receive every answer
    /// sent.
    /// </summary>
    public void SendYesNoDialogResult (bool value)
    {
      if (this.RaiseYesNoDialogResult != null)
        this.RaiseYesNoDialogResult (this, new RaiseYesNoDialogResultEventArgs (value));
    }

    public void ShowLoadingProgress (string message)
    {
      // The IHud implementation is resolved on each call rather than cached.
      var hud = DependencyService.Get<IHud> ();
      hud.Show (message);
    }

    public void HideLoadingProgress ()
    {
      var hud = DependencyService.Get<IHud> ();
      hud.Hide ();
    }

    // INotifyPropertyChanged logic:

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Public, so code outside subclasses can also raise change notifications.
    /// </summary>
    public void Notify (string propertyName)
    {
      this.OnPropertyChanged (propertyName);
    }

    protected void OnPropertyChanged (string propertyName)
    {
      // Checks for subscribers first, because invoking a null event throws.
      if (this.PropertyChanged != null)
        this.PropertyChanged (
          this,
          new PropertyChangedEventArgs (propertyName)
        );
    }
  }
}
