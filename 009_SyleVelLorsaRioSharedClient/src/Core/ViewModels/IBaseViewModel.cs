/*
 * Defines the members shared by view models: a busy flag and an observable message collection,
 * which raises change events when items are added or removed, alongside the property-change
 * notification from INotifyPropertyChanged.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

public interface IBaseViewModel : INotifyPropertyChanged
{
    bool IsBusy { get; set; }
    ObservableCollection<string> Messages { get; set; }
}
