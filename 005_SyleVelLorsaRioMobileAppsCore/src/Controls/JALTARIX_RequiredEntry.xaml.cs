/*
 * Wraps an inner entry named RequiredEntry and a label named EyeLabel, both built by
 * InitializeComponent, in a ContentView that exposes text, placeholder, style, keyboard, length,
 * mask, validation and colour settings as bindable properties. Each CLR property reads and writes
 * through its BindableProperty field, skips the write when the value is unchanged, and then raises
 * a change notification. Three colour properties have static callbacks that copy each new colour
 * onto the inner entry's background, text or placeholder colour. Tapping the label switches the
 * inner entry between masked and plain text. Two regex helpers test the entry text against
 * ValidationMatchValue, and the password helper also stores its result in Valid.
 */
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    public partial class JALTARIX_RequiredEntry : ContentView
    {
        #region Properties

        /// <summary>
        /// Plain CLR property backed by _requiredEntryErrorMessage rather than a BindableProperty,
        /// so it cannot be the target of a binding, and listeners learn of changes only through the
        /// OnPropertyChanged call.
        /// </summary>
        public ConfirmPasswordErrorMessageToken requiredEntryErrorMessage
        {
            get => _requiredEntryErrorMessage;
            set
            {
                if (Equals(_requiredEntryErrorMessage, value)) return;
                _requiredEntryErrorMessage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// For a List, Equals compares references, so adding to or removing from the same list
        /// instance never gets past this guard or notifies anyone; only assigning a different list
        /// does.
        /// </summary>
        public List<string> ErrorsList
        {
            get => (List<string>)GetValue(ErrorsListProperty);
            set
            {
                if (Equals(ErrorsList, value)) return;
                SetValue(ErrorsListProperty, value);
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get => (string)GetValue(ErrorMessageProperty);
            set
            {
                // Ordinal comparison: a change of letter case alone counts as a new value, and
                // null and the empty string also count as different.
                if (string.Equals(ErrorMessage, value, StringComparison.Ordinal))
                    return;
                SetValue(ErrorMessageProperty, value);
                OnPropertyChanged();
            }
        }

        public string EntryText
        {
            get => (string)GetValue(EntryTextProperty);
            set
            {
                if (string.Equals(EntryText, value, StringComparison.Ordinal))
                    return;
                SetValue(EntryTextProperty, value);
                OnPropertyChanged();
            }
        }

        public Style EntryStyle
        {
            get => (Style)GetValue(EntryStyleProperty);
            set
            {
                if (Equals(EntryStyle, value))
                    return;
                SetValue(EntryStyleProperty, value);
                OnPropertyChanged();
            }
        }

        public bool Error
        {
            get => (bool)GetValue(ErrorProperty);
            set
            {
                if (Error == value)
                    return;

                // Bindings and styles write through SetValue directly rather than through this
                // setter, so the guard and the OnPropertyChanged call run only when code assigns
                // Error itself.
                SetValue(ErrorProperty, value);
                OnPropertyChanged();
            }
        }


        public string PlaceHolderText
        {
            get => (string)GetValue(PlaceHolderTextProperty);
            set
            {
                if (string.Equals(PlaceHolderText, value, StringComparison.Ordinal))
                    return;
                SetValue(PlaceHolderTextProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// IsValidPassword also writes this property each time it runs.
        /// </summary>
        public bool Valid
        {
            get => (bool)GetValue(ValidProperty);
            set
            {
                if (Valid == value)
                    return;
                SetValue(ValidProperty, value);
                OnPropertyChanged();
            }
        }

        public ValidationType ValidationType
        {
            get => (ValidationType)GetValue(ValidationTypeProperty);
            set
            {
                if (ValidationType == value)
                    return;

                SetValue(ValidationTypeProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The entry text must equal this value exactly for either helper to succeed; a null, empty
        /// or whitespace-only value makes both helpers return false.
        /// </summary>
        public string ValidationMatchValue
        {
            get => (string)GetValue(ValidationMatchValueProperty);
            set
            {
                if (string.Equals(ValidationMatchValue, value, StringComparison.Ordinal))
                    return;

                SetValue(ValidationMatchValueProperty, value);
                OnPropertyChanged();
            }
        }

        public bool ShowEye
        {
            get => (bool)GetValue(ShowEyeProperty);
            set
            {
                if (ShowEye == value)
                    return;
                SetValue(ShowEyeProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This value is separate from RequiredEntry.IsPassword, and tapping the label changes only
        /// the inner entry, so this property is not updated by a tap.
        /// </summary>
        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set
            {
                if (IsPassword == value)
                    return;
                SetValue(IsPasswordProperty, value);
                OnPropertyChanged();
            }
        }

        public Keyboard KeyboardType
        {
            get => (Keyboard)GetValue(KeyboardTypeProperty);
            set
            {
                if (Equals(KeyboardType, value))
                    return;

                SetValue(KeyboardTypeProperty, value);
                OnPropertyChanged();
            }
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set
            {
                if (MaxLength == value)
                    return;

                SetValue(MaxLengthProperty, value);
                OnPropertyChanged();
            }
        }

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set
            {
                if (string.Equals(Mask, value, StringComparison.Ordinal))
                    return;

                SetValue(MaskProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The colour reaches the inner entry through HandlePropertyChanged, which is registered on
        /// BackgroundInputColorProperty and runs after every change of the stored value, including
        /// changes made by bindings.
        /// </summary>
        public Color BackgroundInputColor
        {
            get => (Color)GetValue(BackgroundInputColorProperty);
            set
            {
                if (Equals(BackgroundInputColor, value))
                    return;
                SetValue(BackgroundInputColorProperty, value);
                OnPropertyChanged();
            }
        }

        public Color BackgroundTextInputColor
        {
            get => (Color)GetValue(BackgroundTextInputColorProperty);
            set
            {
                if (Equals(BackgroundTextInputColor, value))
                    return;
                SetValue(BackgroundTextInputColorProperty, value);
                OnPropertyChanged();
            }
        }

        public Color BackgroundPlaceHolderInputColor
        {
            get => (Color)GetValue(BackgroundPlaceHolderInputColorProperty);
            set
            {
                if (Equals(BackgroundPlaceHolderInputColor, value))
                    return;
                SetValue(BackgroundPlaceHolderInputColorProperty, value);
                OnPropertyChanged();
            }
        }

        public bool IsPhoneNumber
        {
            get => (bool)GetValue(IsPhoneNumberProperty);
            set
            {
                if (IsPhoneNumber == value)
                    return;
                SetValue(IsPhoneNumberProperty, value);
                OnPropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// The default list is created once for the type, so every control that keeps the default
        /// refers to the same list instance.
        /// </summary>
        public static readonly BindableProperty ErrorsListProperty =
                   BindableProperty.Create(nameof(ErrorsList), typeof(List<string>), typeof(JALTARIX_RequiredEntry), new List<string>(), BindingMode.TwoWay);

        public static readonly BindableProperty ErrorMessageProperty =
            BindableProperty.Create(nameof(ErrorMessage), typeof(string), typeof(JALTARIX_RequiredEntry), "");

        public static readonly BindableProperty EntryTextProperty =
                   BindableProperty.Create(nameof(EntryText), typeof(string), typeof(JALTARIX_RequiredEntry), "");

        public static readonly BindableProperty EntryStyleProperty =
                  BindableProperty.Create(nameof(EntryStyle), typeof(Style), typeof(JALTARIX_RequiredEntry), null, BindingMode.TwoWay);

        public static readonly BindableProperty ErrorProperty =
                BindableProperty.Create(nameof(Error), typeof(bool), typeof(JALTARIX_RequiredEntry), false, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceHolderTextProperty =
                    BindableProperty.Create(nameof(PlaceHolderText), typeof(string), typeof(JALTARIX_RequiredEntry), "");

        public static readonly BindableProperty ValidProperty =
                BindableProperty.Create(nameof(Valid), typeof(bool), typeof(JALTARIX_RequiredEntry), false);

        /// <summary>
        /// TwoWay by default, like ErrorsList, EntryStyle, Error, ValidationMatchValue and Mask, so
        /// a binding that gives no mode also writes changes back to its source.
        /// </summary>
        public static readonly BindableProperty ValidationTypeProperty =
              BindableProperty.Create(nameof(ValidationType), typeof(ValidationType), typeof(JALTARIX_RequiredEntry), ValidationType.Required, BindingMode.TwoWay);

        public static readonly BindableProperty ValidationMatchValueProperty =
                  BindableProperty.Create(nameof(ValidationMatchValue), typeof(string), typeof(JALTARIX_RequiredEntry), "", BindingMode.TwoWay);

        public static readonly BindableProperty ShowEyeProperty =
                    BindableProperty.Create(nameof(ShowEye), typeof(bool), typeof(JALTARIX_RequiredEntry), false);

        public static readonly BindableProperty IsPasswordProperty =
               BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(JALTARIX_RequiredEntry), false);

        public static readonly BindableProperty KeyboardTypeProperty =
                    BindableProperty.Create(nameof(KeyboardType), typeof(Keyboard), typeof(JALTARIX_RequiredEntry), Keyboard.Default);

        /// <summary>
        /// Defaults to 100 when not set.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
                    BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(JALTARIX_RequiredEntry), 100);

        public static readonly BindableProperty MaskProperty =
                   BindableProperty.Create(nameof(Mask), typeof(string), typeof(JALTARIX_RequiredEntry), "", BindingMode.TwoWay);

        /// <summary>
        /// The propertyChanged callback runs only when the stored value changes, so the default
        /// White is never copied onto the inner entry, which keeps its own colour until this
        /// property is set.
        /// </summary>
        public static readonly BindableProperty BackgroundInputColorProperty =
          BindableProperty.Create(nameof(BackgroundInputColor), typeof(Color), typeof(JALTARIX_RequiredEntry), Colors.White, defaultBindingMode: BindingMode.OneWay, propertyChanged: HandlePropertyChanged);

        /// <summary>
        /// Same pattern for the inner entry's text colour, with Black as the default that is never
        /// pushed.
        /// </summary>
        public static readonly BindableProperty BackgroundTextInputColorProperty =
BindableProperty.Create(nameof(BackgroundTextInputColor), typeof(Color), typeof(JALTARIX_RequiredEntry), Colors.Black, defaultBindingMode: BindingMode.OneWay, propertyChanged: HandleTextPropertyChanged);

        /// <summary>
        /// Same pattern for the placeholder colour, with LightGray as the default that is never
        /// pushed.
        /// </summary>
        public static readonly BindableProperty BackgroundPlaceHolderInputColorProperty =
BindableProperty.Create(
nameof(BackgroundPlaceHolderInputColor), typeof(Color), typeof(JALTARIX_RequiredEntry),
Colors.LightGray, defaultBindingMode: BindingMode.OneWay, propertyChanged: HandlePlaceHolderPropertyChanged);

        public static readonly BindableProperty IsPhoneNumberProperty =
  BindableProperty.Create(nameof(IsPhoneNumber), typeof(bool), typeof(JALTARIX_RequiredEntry), false);
        /// <summary>
        /// InitializeComponent creates RequiredEntry and EyeLabel, which the tap handler and the
        /// colour callbacks reach into.
        /// </summary>
        public JALTARIX_RequiredEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing beyond the base call, which passes the new binding context down to the
        /// child views.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        private ConfirmPasswordErrorMessageToken _requiredEntryErrorMessage;

        /// <summary>
        /// Returns true only when both the entry text and ValidationMatchValue satisfy the password
        /// pattern and are equal, and stores that result in Valid before returning it.
        /// </summary>
        private bool IsValidPassword(string text)
        {
            // Each lookahead scans the rest of the string, so the text needs at least 12
            // characters, at least one digit, one lowercase and one uppercase ASCII letter, and
            // one non-word character or underscore.
            Regex pattern = new Regex("((?=.*\\d)(?=.*[a-z])(?=.*[A-Z])(?=.*[\\W_]).{12,16})");
            // The text is tested first, and IsMatch throws on a null text. Example: text and match
            // value both "Abcdefgh1!xy", which has 12 characters, give true; the text
            // "Abcdefgh1!xz" against that match value fails the == test and gives false.
            Valid = (pattern.IsMatch(text) && !string.IsNullOrWhiteSpace(ValidationMatchValue) && pattern.IsMatch(ValidationMatchValue) && (text == ValidationMatchValue));
            return Valid;
        }

        /// <summary>
        /// Uses the same shape of check as IsValidPassword but returns its result without writing
        /// Valid.
        /// </summary>
        private bool IsAlphaNumeric(string text)
        {
            // Anchored at both ends, so every character must be an ASCII letter, a digit,
            // whitespace or a comma. The * lets an empty text match, but the non-whitespace check
            // on ValidationMatchValue and the equality test then reject it. "Hello, 42" against
            // the same match value gives true.
            Regex pattern = new Regex("^[a-zA-Z0-9\\s,]*$");
            return (pattern.IsMatch(text) && !string.IsNullOrWhiteSpace(ValidationMatchValue) && pattern.IsMatch(ValidationMatchValue) && (text == ValidationMatchValue));
        }

        void EyeLashTapped(object sender, EventArgs e)
        {
            // Any label text other than this glyph, including the label's starting text, goes to
            // the lower branch, so a tap from any other state masks the entry.
            if (EyeLabel.Text == "\uF06E")
            {
                EyeLabel.Text = "\uF070";
                // Only the inner entry changes; the control's own IsPassword property keeps its
                // value.
                RequiredEntry.IsPassword = false;
                return;
            }

            EyeLabel.Text = "\uF06E";
            RequiredEntry.IsPassword = true;
        }


        /// <summary>
        /// Copies the new colour onto the inner entry's BackgroundColor. The cast to this control
        /// type holds because the property is registered on this type.
        /// </summary>
        static void HandlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var color = (Color)newValue;
            ((JALTARIX_RequiredEntry)bindable).RequiredEntry.BackgroundColor = color;
        }

        /// <summary>
        /// Copies the new colour onto the inner entry's TextColor, in the same way as
        /// HandlePropertyChanged.
        /// </summary>
        static void HandleTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var color = (Color)newValue;
            ((JALTARIX_RequiredEntry)bindable).RequiredEntry.TextColor = color;
        }

        /// <summary>
        /// Copies the new colour onto the inner entry's PlaceholderColor, in the same way as
        /// HandlePropertyChanged.
        /// </summary>
        static void HandlePlaceHolderPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var color = (Color)newValue;
            ((JALTARIX_RequiredEntry)bindable).RequiredEntry.PlaceholderColor = color;
        }
    }

}
