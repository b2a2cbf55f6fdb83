/*
 * A reusable overlay view that shows a loading, saving or error panel according to one state
 * value. It also exposes bindable properties for the panel titles, the error button's text and
 * command, and the two activity indicator colors. Each bindable property has a static change
 * callback that copies the new value into a child element created by InitializeComponent, so those
 * elements follow whatever a page binds or sets. The CLR wrappers read and write through GetValue
 * and SetValue, and skip the write when the value is unchanged.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;
#nullable disable
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class JALTARIX_PageLoader : ContentView
{
    public JALTARIX_PageLoader()
	{
		// This must run before any property callback touches the child elements, because
		// InitializeComponent assigns those fields.
		this.InitializeComponent();
	}

	public LayoutState StateFlag
	{
		get { return (LayoutState)GetValue(StateFlagProperty); }
		set
		{
			// Returning early on an equal value avoids a redundant SetValue and a redundant change
			// notification.
			if (StateFlag == value)
				return;
			SetValue(StateFlagProperty, value);
			OnPropertyChanged();
		}
	}

	public string TitleLoading
	{
		get { return (string)GetValue(TitleLoadingProperty); }
		set
		{
			// Ordinal comparison counts only an exact character match as unchanged, so "Saving"
			// and "saving" differ and trigger an update.
			if (string.Equals(TitleLoading, value, StringComparison.Ordinal))
				return;
			SetValue(TitleLoadingProperty, value);
			OnPropertyChanged();
		}
	}

	public string TitleSaving
	{
		get { return (string)GetValue(TitleSavingProperty); }
		set
		{
			if (string.Equals(TitleSaving, value, StringComparison.Ordinal))
				return;
			SetValue(TitleSavingProperty, value);
			OnPropertyChanged();
		}
	}

	public string TitleError
	{
		get { return (string)GetValue(TitleErrorProperty); }
		set
		{
			if (string.Equals(TitleError, value, StringComparison.Ordinal))
				return;
			SetValue(TitleErrorProperty, value);
			OnPropertyChanged();
		}
	}

	public string ErrorButtonText
	{
		get { return (string)GetValue(ErrorButtonTextProperty); }
		set
		{
			if (string.Equals(ErrorButtonText, value, StringComparison.Ordinal))
				return;
			SetValue(ErrorButtonTextProperty, value);
			OnPropertyChanged();
		}
	}

	public Command ErrorButtonCommand
	{
		get { return (Command)GetValue(ErrorButtonCommandProperty); }
		set
		{
			// object.Equals treats two nulls as equal, so clearing a command that is already
			// cleared does nothing.
			if (object.Equals(ErrorButtonCommand, value))
				return;
			SetValue(ErrorButtonCommandProperty, value);
			OnPropertyChanged();
		}
	}

	public Color ActivityIndicatorLoadingColor
	{
		get { return (Color)GetValue(ActivityIndicatorLoadingColorProperty); }
		set
		{
			if (object.Equals(ActivityIndicatorLoadingColor, value))
				return;
			SetValue(ActivityIndicatorLoadingColorProperty, value);
			OnPropertyChanged();
		}
	}

	public Color ActivityIndicatorSavingColor
	{
		get { return (Color)GetValue(ActivityIndicatorSavingColorProperty); }
		set
		{
			if (object.Equals(ActivityIndicatorSavingColor, value))
				return;
			SetValue(ActivityIndicatorSavingColorProperty, value);
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// Bindings write through SetValue rather than the CLR setter, so the visibility logic lives in
	/// this callback, which runs for both paths whenever the stored value changes.
	/// </summary>
	public static readonly BindableProperty StateFlagProperty =
		BindableProperty.Create(nameof(StateFlag), typeof(LayoutState), typeof(JALTARIX_PageLoader),
		defaultValue: LayoutState.None,
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;

			// A null new value is treated as None, which hides every panel.
			var newState = newvalue == null ? LayoutState.None : (LayoutState)newvalue;

			// Each panel is shown, and its indicator run, only when the state matches. For
			// example, Saving makes LayoutSaving visible and starts ActIndicatorSaving, while
			// LayoutLoading is hidden and ActIndicatorLoading stops. Any state other than these
			// three leaves all panels hidden.
			control.LayoutLoading.IsVisible = newState == LayoutState.Loading;
			control.ActIndicatorLoading.IsRunning = newState == LayoutState.Loading;

			control.LayoutSaving.IsVisible = newState == LayoutState.Saving;
			control.ActIndicatorSaving.IsRunning = newState == LayoutState.Saving;

			// The error panel has no indicator, so only its visibility changes.
			control.LayoutError.IsVisible = newState == LayoutState.Error;
		});
	/// <summary>
	/// Bindable Titles
	/// </summary>
	public static readonly BindableProperty TitleLoadingProperty =
		BindableProperty.Create(nameof(TitleLoading), typeof(string), typeof(JALTARIX_PageLoader),
		defaultValue: @"Loading...",
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;
			// The new value is copied directly into the child's Text, and a null value passes
			// through as null.
			control.TitleLoadingCtl.Text = (string)newvalue;
		});
	/// <summary>
	/// Bindable Titles
	/// </summary>
	public static readonly BindableProperty TitleSavingProperty =
		BindableProperty.Create(nameof(TitleSaving), typeof(string), typeof(JALTARIX_PageLoader),
		defaultValue: @"Saving...",
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;
			control.TitleSavingCtl.Text = (string)newvalue;
		});
	public static readonly BindableProperty TitleErrorProperty =
		BindableProperty.Create(nameof(TitleError), typeof(string), typeof(JALTARIX_PageLoader),
		defaultValue: AppResources.UnexpectedErrorOccured,
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;
			control.TitleErrorCtl.Text = (string)newvalue;
		});
	/// <summary>
	/// Bindable Titles
	/// </summary>
	public static readonly BindableProperty ErrorButtonTextProperty =
		BindableProperty.Create(nameof(ErrorButtonText), typeof(string), typeof(JALTARIX_PageLoader),
		defaultValue: @"Reload Page",
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;
			control.ErrBtn.Text = (string)newvalue;
		});
	public static readonly BindableProperty ErrorButtonCommandProperty =
		BindableProperty.Create(nameof(ErrorButtonCommand), typeof(Command), typeof(JALTARIX_PageLoader),
		defaultValue: null,
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: (bindable, oldvalue, newvalue) =>
		{
			var control = (JALTARIX_PageLoader)bindable;
			control.ErrBtn.Command = (Command)newvalue;
			// The button stays visible only while a command is set, so assigning null both clears
			// its command and hides it.
			control.ErrBtn.IsVisible = newvalue != null;
		});

	public static readonly BindableProperty ActivityIndicatorLoadingColorProperty =
	BindableProperty.Create(nameof(ActivityIndicatorLoadingColor), typeof(Color), typeof(JALTARIX_PageLoader),
	defaultValue: Colors.Red,
	defaultBindingMode: BindingMode.OneWay,
	propertyChanged: (bindable, oldvalue, newvalue) =>
	{
		var control = (JALTARIX_PageLoader)bindable;
		// The cast unboxes the new value as a Color and applies it to the loading indicator only,
		// because the saving indicator follows its own property.
		control.ActIndicatorLoading.Color = (Color)newvalue;

	});

	public static readonly BindableProperty ActivityIndicatorSavingColorProperty =
	BindableProperty.Create(nameof(ActivityIndicatorSavingColor), typeof(Color), typeof(JALTARIX_PageLoader),
	defaultValue: Colors.Red,
	defaultBindingMode: BindingMode.OneWay,
	propertyChanged: (bindable, oldvalue, newvalue) =>
	{
		var control = (JALTARIX_PageLoader)bindable;
		// Mirrors the loading color callback for the saving indicator.
		control.ActIndicatorSaving.Color = (Color)newvalue;

	});
}
#nullable enable
