/*
 * Shows or hides its wrapped content depending on which application brand is current. Brand takes
 * a comma-separated list of ApplicationBrand names, while IsVisible and Negate are plain flags.
 * Each bindable-property callback copies the new value into a private backing property and then
 * calls SetContentVisibility. That method combines the parsed brand list, the local IsVisible flag
 * and Negate into the base Frame visibility, so all three inputs are re-evaluated together
 * whenever any one of them changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using static SyleVel.LorsaRio.Maui.App;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    /// <summary>
    /// Child elements written inside the tag in XAML go to CustomContent, which forwards them to
    /// the Frame's Content.
    /// </summary>
    [ContentProperty(nameof(CustomContent))]
    public class JALTARIX_Branch : Frame
    {
        public JALTARIX_Branch()
        {
            // Strips border, background, padding, margin and shadow so the frame adds nothing
            // visible around its content.
            SetControlStyle();
            // Runs while the brand list is still empty, so the control starts hidden unless Negate
            // later flips the result.
            SetContentVisibility();
        }

        private void SetControlStyle()
        {
            this.BorderColor = Colors.Transparent;
            this.BackgroundColor = Colors.Transparent;
            this.Padding = new Thickness(0);
            this.Margin = new Thickness(0);
            this.HasShadow = false;
        }

        private List<ApplicationBrand> _brandNames
        {
            get => __brandNames;
            set
            {
                if (Equals(__brandNames, value))
                    return;

                __brandNames = value;
                OnPropertyChanged(nameof(_brandNames));
            }
        }
        private bool _negatePropertyValue
        {
            get => __negatePropertyValue;
            set
            {
                if (__negatePropertyValue == value)
                    return;

                __negatePropertyValue = value;
                OnPropertyChanged(nameof(_negatePropertyValue));
            }
        }
        private bool _IsVisiblePropertyValue
        {
            get => __IsVisiblePropertyValue;
            set
            {
                if (__IsVisiblePropertyValue == value)
                    return;

                __IsVisiblePropertyValue = value;
                OnPropertyChanged(nameof(_IsVisiblePropertyValue));
            }
        }
        /// <summary>
        /// Filled only by BrandIsChanging and starts empty.
        /// </summary>
        private List<ApplicationBrand> __brandNames = new List<ApplicationBrand>();
        private bool __negatePropertyValue = false;
        private bool __IsVisiblePropertyValue = true;
        private void SetContentVisibility()
        {
            // Worked example: Brand "A, b" with current brand B, IsVisible true and Negate false
            // gives (true && true) ^ false, so the content is shown. With Negate true it is
            // hidden. With an unlisted brand and Negate true, false ^ true shows it. This writes
            // base.IsVisible because the IsVisible declared in this class is a separate bindable
            // property.
            base.IsVisible = (_brandNames.Contains(Settings.Brand) && _IsVisiblePropertyValue) ^ _negatePropertyValue;
        }

        /// <summary>
        /// Defaults to an empty string, and BrandIsChanging runs whenever the value changes.
        /// </summary>
        public static readonly BindableProperty Brandroperty = BindableProperty.Create(
             "Brand",
             typeof(String),
             typeof(JALTARIX_Branch), "",
             BindingMode.OneWay,
             null,
             BrandIsChanging);

        public String Brand
        {
            get => (string)GetValue(Brandroperty);
            set
            {
                if ((String.Equals(Brand, value, StringComparison.Ordinal)))
                    return;

                SetValue(Brandroperty, value);
                OnPropertyChanged(nameof(Brand));
            }
        }
        private static void BrandIsChanging(BindableObject bindable, Object oldValue, Object newValue)
        {
            var newBrand = (string)newValue;

            if (((String)oldValue) == newBrand)
                return;


            var _theControlItSelf = (JALTARIX_Branch)bindable;
            // A null value is treated as empty. Each comma-separated piece is trimmed and
            // upper-cased, and pieces that are blank or fail a case-insensitive ApplicationBrand
            // parse are skipped. Parsed brands are added to the list already held.
            foreach (var brand in (newBrand ?? String.Empty).Split(',').ToList())
            {
                var trimmedUpperBrand = brand.Trim().ToUpper();
                ApplicationBrand _brand;
                if (!String.IsNullOrEmpty(trimmedUpperBrand) && Enum.TryParse(trimmedUpperBrand, true, out _brand))
                    _theControlItSelf._brandNames.Add(_brand);
            }

            // Recomputes visibility only after every piece has been parsed.
            _theControlItSelf.SetContentVisibility();
        }

        public static readonly BindableProperty NegateProperty = BindableProperty.Create(
             "Negate",
             typeof(Boolean),
             typeof(JALTARIX_Branch),
             false,
             BindingMode.OneWay,
             null,
             NegateIsChanging);

        public Boolean Negate
        {
            get => (bool)GetValue(NegateProperty);
            set
            {
                if (Negate == value)
                    return;

                SetValue(NegateProperty, value);
                OnPropertyChanged(nameof(Negate));
            }
        }

        private static void NegateIsChanging(BindableObject bindable, Object oldValue, Object newValue)
        {
            var newVisibility = (bool)newValue;

            // Returns early when the value is unchanged, leaving visibility as it was.
            if (((bool)oldValue) == newVisibility)
                return;

            var _theControlItSelf = (JALTARIX_Branch)bindable;
            _theControlItSelf._negatePropertyValue = newVisibility;

            _theControlItSelf.SetContentVisibility();
        }

        /// <summary>
        /// Hides Frame's own IsVisible under the same name. A false value here only feeds
        /// SetContentVisibility, so Negate can still make the control visible.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(
             "IsVisible",
             typeof(Boolean),
             typeof(JALTARIX_Branch),
             true,
             BindingMode.OneWay,
             null,
             IsVisibleIsChanging);

        public Boolean IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set
            {
                if (IsVisible == value)
                    return;

                SetValue(IsVisibleProperty, value);
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// Unlike the other callbacks this one has no equality check, so every change is stored and
        /// visibility is recomputed.
        /// </summary>
        private static void IsVisibleIsChanging(BindableObject bindable, Object oldValue, Object newValue)
        {
            var newVisibility = (bool)newValue;
            var _theControlItSelf = (JALTARIX_Branch)bindable;
            _theControlItSelf._IsVisiblePropertyValue = newVisibility;

            _theControlItSelf.SetContentVisibility();
        }

        public View CustomContent
        {
            get => Content;
            set
            {
                // Assigning the same view again leaves Content untouched and raises no
                // notification.
                if (Equals(CustomContent, value))
                    return;

                Content = value;
                OnPropertyChanged(nameof(CustomContent));
            }
        }
    }
}
