// Stand-in for Mopups.Pages.PopupPage: a content page shown over the current page by
// MopupService. CloseWhenBackgroundIsClicked, BackgroundClicked and Animation are kept as set;
// nothing is drawn, so no background tap is ever seen here.
using System;
using Microsoft.Maui.Controls;
using Mopups.Animations;

namespace Mopups.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(ScaleAnimation), typeof(PopupPage), null);

#pragma warning disable CS0067
        public event EventHandler BackgroundClicked;
#pragma warning restore CS0067

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public ScaleAnimation Animation
        {
            get => (ScaleAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }
    }
}
