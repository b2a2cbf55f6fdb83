// Stand-in for ReactiveUI.Maui's Registrations and ActivationForViewFetcher. ReactiveUI loads
// ReactiveUI.Maui.Registrations when it starts and registers what it gives; WhenActivated on a
// MAUI page or view then follows it: a page is active from Appearing until Disappearing, any
// other element from Loaded until Unloaded.
using System;
using System.Reactive.Linq;
using Microsoft.Maui.Controls;

namespace ReactiveUI.Maui
{
    public class Registrations : IWantsToRegisterStuff
    {
        public void Register(Action<Func<object>, Type> registerFunction) =>
            registerFunction(() => new ActivationForViewFetcher(), typeof(IActivationForViewFetcher));
    }

    public class ActivationForViewFetcher : IActivationForViewFetcher
    {
        public int GetAffinityForView(Type view) => typeof(VisualElement).IsAssignableFrom(view) ? 10 : 0;

        public IObservable<bool> GetActivationForView(IActivatableView view)
        {
            if (view is Page page)
            {
                return Observable.Merge(
                    Observable.FromEventPattern(h => page.Appearing += h, h => page.Appearing -= h).Select(_ => true),
                    Observable.FromEventPattern(h => page.Disappearing += h, h => page.Disappearing -= h).Select(_ => false));
            }

            var element = (VisualElement)view;
            return Observable.Merge(
                Observable.FromEventPattern(h => element.Loaded += h, h => element.Loaded -= h).Select(_ => true),
                Observable.FromEventPattern(h => element.Unloaded += h, h => element.Unloaded -= h).Select(_ => false));
        }
    }
}
