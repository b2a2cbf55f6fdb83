/*
 * Shows a badge: a Grid whose BadgeText bindable property, "0" by default, is copied into the XAML
 * label BadgeLabel, with CircleBadge painted white.
 */
using System.Diagnostics.CodeAnalysis;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    public partial class JALTARIXBageView : Grid
    {
        /// <summary>
        /// The change callback writes each new value to the label, including values set through
        /// bindings that skip the CLR setter.
        /// </summary>
        public static BindableProperty BadgeTextProperty =
            BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(JALTARIXBageView), "0",
                propertyChanged: (bindable, oldval, newVale) =>
                {
                    ((JALTARIXBageView)bindable).BadgeLabel.Text = (string)newVale;
                });

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set
            {
                // An ordinal match skips SetValue and the extra notification when the text is
                // unchanged.
                if (string.Equals(BadgeText, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(BadgeTextProperty, value);
                OnPropertyChanged(nameof(BadgeText));
            }
        }

        public JALTARIXBageView()
        {
            InitializeComponent();
            // Needed because the change callback does not fire for the default value.
            BadgeLabel.Text = BadgeText;
            CircleBadge.BackgroundColor = Color.FromArgb("#FFFFFF");
        }
    }
}
