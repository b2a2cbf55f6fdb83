using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

/// <summary>
/// Base of models and view models that views bind to: a property set through SetProperty raises
/// PropertyChanged when its value changes.
/// </summary>
public class BindableObject : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Stores the value and raises PropertyChanged; returns false and raises nothing when the value
    /// equals the stored one.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
            return false;

        storage = value;
        RaisePropertyChanged(propertyName);
        return true;
    }

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        => PropertyChanged?.Invoke(this, args);
}
