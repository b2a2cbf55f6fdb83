/*
 * Lets a Mopups popup act as a ReactiveUI view by keeping ViewModel and BindingContext in step.
 * Setting ViewModel pushes it into BindingContext through the property-changed callback, and a
 * BindingContext change writes it back as ViewModel. The loop ends because an unchanged value
 * raises no further change.
 */
using Mopups.Pages;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;

/// <summary>
/// A Mopups popup page that is a ReactiveUI view: ViewModel and BindingContext follow each other.
/// </summary>
public class ReactivePopupPage<TViewModel> : PopupPage, IViewFor<TViewModel> where TViewModel : class
{
    public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(
        nameof(ViewModel), typeof(TViewModel), typeof(ReactivePopupPage<TViewModel>),
        propertyChanged: (b, _, n) => ((ReactivePopupPage<TViewModel>)b).BindingContext = n);

    public TViewModel ViewModel
    {
        get => (TViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (TViewModel)value;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // A context that is not a TViewModel sets ViewModel to null.
        ViewModel = BindingContext as TViewModel;
    }
}
