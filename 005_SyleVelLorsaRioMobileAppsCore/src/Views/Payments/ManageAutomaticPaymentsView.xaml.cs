/*
 * Code-behind for the automatic payments page. The constructor resolves the view model from
 * App.Services, makes it the binding context and subscribes to its OpenClosePicker event. That
 * event shows or hides the draft date content and, off iOS, the picker itself, focusing the picker
 * when opening. Off iOS, the picker's DismissPicker event is re-subscribed on appearing and
 * removed on disappearing; a dismissal unfocuses the picker and asks the view model to toggle it
 * again. Tap handlers focus the picker or show and hide the CVV popup.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Services;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using UIKit;
using Color = Microsoft.Maui.Graphics.Color;
using Grid = Microsoft.Maui.Controls.Grid;
using Label = Microsoft.Maui.Controls.Label;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageAutomaticPaymentsView : BasePage<ManageAutomaticPaymentsViewModel>
{
	private ManageAutomaticPaymentsViewModel viewModel => BindingContext as ManageAutomaticPaymentsViewModel;

	public ManageAutomaticPaymentsView()
	{
		InitializeComponent();

		BindingContext = App.Services.GetService<ManageAutomaticPaymentsViewModel>();
		// The view model must be registered in App.Services; otherwise viewModel is null here and
		// this subscription throws.
		viewModel.OpenClosePicker += HandlerOpenOrClosePicker;

		if (DeviceInfo.Platform != DevicePlatform.iOS)
		{
			//Remove title and subtitle from the Picker on Android
			draftDatePicker.Title = string.Empty;
			draftDatePicker.DismissPicker += DismissPicker;
		}
	}

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (DeviceInfo.Platform != DevicePlatform.iOS)
        {
            // Removing before adding leaves exactly one subscription, even though the constructor
            // already subscribed and OnAppearing can run repeatedly.
            draftDatePicker.DismissPicker -= DismissPicker;
            draftDatePicker.DismissPicker += DismissPicker;
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        if (DeviceInfo.Platform != DevicePlatform.iOS)
        {
            draftDatePicker.DismissPicker -= DismissPicker;
        }
    }


    void DismissPicker()
	{
		Dispatcher.Dispatch(() =>
		{
			draftDatePicker.Unfocus();
			ViewModel.ExecuteOpenCloseDraftDatePicker();
		});
	}

	private void HandlerOpenOrClosePicker(bool open)
	{
		draftDateContent.IsVisible = open;
		

		if (DeviceInfo.Platform != DevicePlatform.iOS)
		{
			draftDatePicker.IsVisible = open;
		}

		if (open)
		{
			draftDatePicker.Focus();
		}
	}

	//Shared Methods

	void WhatsThisTapped(object sender, EventArgs e)
	{
		cvvPopupFrame.IsVisible = !cvvPopupFrame.IsVisible;
	}

	void HideCVVPopup(object sender, EventArgs e)
	{
		cvvPopupFrame.IsVisible = false;
	}


	private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
	{
		draftDatePicker.Focus();
	}

	public void draftDatePicker_Unfocused(object sender, FocusEventArgs e)
	{
		// On Android both elements are hidden directly, and then the view model toggle runs on
		// every platform.
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			draftDateContent.IsVisible = false;
			draftDatePicker.IsVisible = false;
		}
		
		ViewModel.ExecuteOpenCloseDraftDatePicker();
	}
}
