using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    /// <summary>
    /// A Font Awesome check box: a tap (while enabled) toggles Selected, and Selected shows the
    /// checked square in the success colour or the empty square, as JALTARIX_Alert_Message's
    /// trigger draws them.
    /// </summary>
    public class JALTARIX_FA_CheckMarkLabel : Label
    {
        public static readonly BindableProperty SelectedProperty = BindableProperty.Create(
            nameof(Selected), typeof(bool), typeof(JALTARIX_FA_CheckMarkLabel), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((JALTARIX_FA_CheckMarkLabel)bindable).ShowSelection((bool)newValue));

        public JALTARIX_FA_CheckMarkLabel()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { if (IsEnabled) Selected = !Selected; }) });
        }

        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }

        private void ShowSelection(bool selected)
        {
            Text = selected ? "\uf14a" : "\uf0c8";
            SetDynamicResource(FontFamilyProperty, selected ? "FontAwesome5ProSolid" : "FontAwesome5ProRegular");
            SetDynamicResource(TextColorProperty, selected ? "DefaultSuccessColor" : "JALTARIX_VeryLightGray");
        }
    }
}
