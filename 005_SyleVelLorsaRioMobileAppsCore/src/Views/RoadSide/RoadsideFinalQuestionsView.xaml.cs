/*
 * A page of yes/no roadside questions that gets its view model from the app's service container.
 * Its radio-button handlers set the tapped question's answer flags and ask the view model to
 * revalidate. A question with children has them validated and the page scrolls its last child into
 * view; otherwise, only for a service named "LDT", the view model's VaidateTowQuestion runs.
 * Editor text changes also revalidate.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using RadioButton = SyleVel.LorsaRio.MobileApps.Core.Controls.RadioButton;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RoadsideFinalQuestionsView : BasePage<RoadsideFinalQuestionsViewModel>
{
    /// <summary>
    /// The `as` cast yields null when BindingContext is not this view model type.
    /// </summary>
    private RoadsideFinalQuestionsViewModel RoadsideFinalQuestionsViewModel
    {
        get => BindingContext as RoadsideFinalQuestionsViewModel;
    }

    public RoadsideFinalQuestionsView()
    {
        InitializeComponent();


        // GetService returns null when the type is not registered, leaving the page without a view
        // model.
        var viewModel = App.Services.GetService<RoadsideFinalQuestionsViewModel>();
        BindingContext = viewModel;
    }
    public void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // Each radio button is bound to one RoadSideQuestion, which the handler reads back from
        // the sender.
        RadioButton radioButton = sender as RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = false;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = true;
        // Overall validation runs on every change, before any child or tow handling.
        RoadsideFinalQuestionsViewModel.ValidateQuestions();
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideFinalQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            if (RoadsideFinalQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
                RoadsideFinalQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
        }
    }
    /// <summary>
    /// Mirrors the Yes handler with the flags swapped.
    /// </summary>
    public void RadioButton_CheckedChangedNo(object sender, CheckedChangedEventArgs e)
    {
        RadioButton radioButton = sender as RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = false;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = true;
        RoadsideFinalQuestionsViewModel.ValidateQuestions();
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideFinalQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            if (RoadsideFinalQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
                RoadsideFinalQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
        }
    }


    void ScrollToBotton()
    {
        try
        {
            // LastOrDefault gives null for an empty stack, so nothing scrolls.
            var lastView = stkMain.Children.LastOrDefault();
            if (lastView != null)
            {
                // Not awaited, so the handler returns before the scroll ends and the catch only
                // sees exceptions raised before it starts.
                scrollView.ScrollToAsync((VisualElement)lastView, ScrollToPosition.MakeVisible, true);
            }
        }
        catch (Exception)
        {
        }
    }
    void SetSize()
    {
        var height = (DeviceDisplay.Current.MainDisplayInfo.Height / DeviceDisplay.Current.MainDisplayInfo.Density) * 0.70;
        scrollView.HeightRequest = height;
        scrollView.Margin = new Thickness(18, 250, 18, 10);
    }

    /// <summary>
    /// Typing in an editor reruns the same overall validation as the radio buttons.
    /// </summary>
    public void Editor_TextChanged(object sender, TextChangedEventArgs e)
    {
        (BindingContext as RoadsideFinalQuestionsViewModel).ValidateQuestions();
    }
}
