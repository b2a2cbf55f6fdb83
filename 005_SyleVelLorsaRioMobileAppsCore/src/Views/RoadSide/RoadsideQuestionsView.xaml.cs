/*
 * Code-behind for the roadside questions page that keeps the view model's yes/no answers and
 * validation in step with the controls. The constructor takes the view model from App.Services,
 * makes it the BindingContext and listens for its property changes so the loading indicator can
 * follow IsQuestionsVisible. Radio-button and editor handlers write each answer onto the bound
 * RoadSideQuestion and then run the view model's validation methods. When the question has
 * children, the page scrolls so the last block of questions comes into view.
 */
using CommunityToolkit.Maui.Extensions;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class RoadsideQuestionsView : BasePage<RoadsideQuestionsViewModel>
{
    /// <summary>
    /// Recasts BindingContext on every read, so it yields null if the context is set to a different
    /// type.
    /// </summary>
    private RoadsideQuestionsViewModel RoadsideQuestionsViewModel => BindingContext as RoadsideQuestionsViewModel;
    public RoadsideQuestionsView()
    {
        InitializeComponent();
        RoadsideQuestionsViewModel load = App.Services.GetService<RoadsideQuestionsViewModel>();
        BindingContext = load;
        load.PropertyChanged += HandlerPropertyChanged;
    }
    private void HandlerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        RoadsideQuestionsViewModel RoadsideQuestionsViewModel = BindingContext as RoadsideQuestionsViewModel;
        if (e.PropertyName == nameof(RoadsideQuestionsViewModel.IsQuestionsVisible))
        {
            // The indicator is the inverse of the questions: it shows while they are hidden and
            // hides once they appear.
            ActIndicatorQuestionLoading.IsVisible = !RoadsideQuestionsViewModel.IsQuestionsVisible;
        }
    }

    /// <summary>
    /// Clears IsNo before setting IsYes so the pair stays exclusive, then revalidates every
    /// question before handling children or the tow check.
    /// </summary>
    public void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        var radioButton = sender as Controls.RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = false;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = true;
        RoadsideQuestionsViewModel.ValidateQuestions();
        // A question with children has its child questions validated and then scrolls, so the
        // dependent questions come into view.
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            // Validate the tow question for the LDT service
            if (RoadsideQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
            {
                RoadsideQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
            }
        }
    }

    /// <summary>
    /// Mirrors the Yes handler with the flags swapped.
    /// </summary>
    public void RadioButton_CheckedChangedNo(object sender, CheckedChangedEventArgs e)
    {
        var radioButton = sender as Controls.RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = false;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = true;
        RoadsideQuestionsViewModel.ValidateQuestions();
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            // Validate the tow question for the LDT service
            if (RoadsideQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
            {
                RoadsideQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
            }
        }
    }

    private void ScrollToBotton()
    {
        try
        {
            var lastView = stkMain.Children.LastOrDefault();
            // An empty stkMain gives null here, so the scroll is skipped.
            if (lastView is not null)
            {
                scrollView.ScrollToAsync((Element)lastView, ScrollToPosition.MakeVisible, true);
            }
        }
        catch (Exception)
        {
        }
    }

    private void SetSize()
    {
        // A 2400-pixel display at density 3 is 800 units, halved to 400; off iOS the offset is 56,
        // leaving a 344-unit scroll view.
        var height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.5;

        var offset = DeviceInfo.Platform == DevicePlatform.iOS ? (float)(0.11 * height) : (float)(0.14 * height);

        scrollView.HeightRequest = height - offset;
    }

    public void Editor_TextChanged(object sender, TextChangedEventArgs e)
    {
        var viewModel = BindingContext as RoadsideQuestionsViewModel;
        // Every text edit triggers a full revalidation.
        viewModel.ValidateQuestions();
    }
}
