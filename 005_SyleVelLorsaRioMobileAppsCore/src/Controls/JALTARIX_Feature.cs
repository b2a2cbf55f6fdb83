/*
 * Shows or hides this view by a feature flag. A change to FeatureName or Negate runs
 * SetContentVisibility, which asks the IFeatureChecker from App.Services whether the named feature
 * is on, then sets IsVisible to that answer XORed with Negate. The content stays assigned the
 * whole time; only the view's visibility changes.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    /// <summary>
    /// Shows its content only while the feature flag FeatureName is on (off, with Negate). Child
    /// elements written inside this control in XAML are assigned to CustomContent.
    /// </summary>
    [ContentProperty(nameof(CustomContent))]
    public class JALTARIX_Feature : ContentView
    {
        public static readonly BindableProperty FeatureNameProperty = BindableProperty.Create(
            nameof(FeatureName), typeof(string), typeof(JALTARIX_Feature), string.Empty,
            propertyChanged: (bindable, oldValue, newValue) => ((JALTARIX_Feature)bindable).SetContentVisibility());

        public static readonly BindableProperty NegateProperty = BindableProperty.Create(
            nameof(Negate), typeof(bool), typeof(JALTARIX_Feature), false,
            propertyChanged: (bindable, oldValue, newValue) => ((JALTARIX_Feature)bindable).SetContentVisibility());

        public JALTARIX_Feature()
        {
            // Hidden until the flag has been read.
            IsVisible = false;
        }

        public string FeatureName
        {
            get => (string)GetValue(FeatureNameProperty);
            set => SetValue(FeatureNameProperty, value);
        }

        public bool Negate
        {
            get => (bool)GetValue(NegateProperty);
            set => SetValue(NegateProperty, value);
        }

        public View CustomContent
        {
            get => Content;
            set => Content = value;
        }

        /// <summary>
        /// Each property change starts its own lookup, and if two lookups overlap, whichever
        /// finishes last decides IsVisible.
        /// </summary>
        private async void SetContentVisibility()
        {
            // A null or empty name gives false without asking the checker, so setting only Negate
            // makes the view visible (false ^ true).
            var enabled = !string.IsNullOrEmpty(FeatureName) && await App.Services.GetService<IFeatureChecker>().IsEnabledAsync(FeatureName);
            IsVisible = enabled ^ Negate;
        }
    }
}
