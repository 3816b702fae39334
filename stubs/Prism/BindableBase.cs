// Stand-in for Prism's Prism.Mvvm.BindableBase (Prism is not served by the package registry):
// only the members that the LC3 parts call, written from those calls.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prism.Mvvm;

/// <summary>
/// Base of the bindable models: a property set through SetProperty raises PropertyChanged when,
/// and only when, its value changes.
/// </summary>
public abstract class BindableBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
        {
            return false;
        }

        storage = value;
        RaisePropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// As above; onChanged runs after the value is stored and before PropertyChanged is raised.
    /// </summary>
    protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
        {
            return false;
        }

        storage = value;
        onChanged?.Invoke();
        RaisePropertyChanged(propertyName);
        return true;
    }

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
