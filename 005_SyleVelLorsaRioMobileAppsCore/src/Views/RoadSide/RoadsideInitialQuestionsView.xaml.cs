/*
 * Drives a page of roadside yes/no questions: the constructor pulls the view model from the app's
 * service container and binds it. Each radio button is bound to a RoadSideQuestion. Its handlers
 * set IsYes and IsNo as an opposite pair, then revalidate every question. A question with children
 * gets child validation and a scroll to the last child of stkMain. Otherwise, when the request's
 * service name is "LDT", the tow check runs. Editor edits only revalidate.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using RadioButton = Microsoft.Maui.Controls.RadioButton;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class RoadsideInitialQuestionsView : BasePage<RoadsideInitialQuestionsViewModel>
{
    /// <summary>
    /// The cast yields null if BindingContext is replaced by another type, so every handler depends
    /// on the constructor's assignment.
    /// </summary>
    RoadsideInitialQuestionsViewModel RoadsideInitialQuestionsViewModel => BindingContext as RoadsideInitialQuestionsViewModel;

    public RoadsideInitialQuestionsView()
    {
        InitializeComponent();
        // GetService returns null when the view model is not registered, which leaves
        // BindingContext null.
        var vm = App.Services.GetService<RoadsideInitialQuestionsViewModel>();
        BindingContext = vm;
    }


    public void RadioButton_CheckedChanged(Object sender, CheckedChangedEventArgs e)
    {
        var radioButton = sender as RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = false;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = true;

        // The yes/no flags are set before this call so that validation sees the new answer.
        RoadsideInitialQuestionsViewModel.ValidateQuestions();
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideInitialQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            // The string comparison is ordinal and case-sensitive.
            if (RoadsideInitialQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
            {
                RoadsideInitialQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
            }
        }
    }

    /// <summary>
    /// Mirrors the yes handler with the two flags reversed.
    /// </summary>
    public void RadioButton_CheckedChangedNo(Object sender, CheckedChangedEventArgs e)
    {
        var radioButton = sender as RadioButton;
        (radioButton.BindingContext as RoadSideQuestion).IsYes = false;
        (radioButton.BindingContext as RoadSideQuestion).IsNo = true;


        RoadsideInitialQuestionsViewModel.ValidateQuestions();
        if ((radioButton.BindingContext as RoadSideQuestion).HasChild)
        {
            RoadsideInitialQuestionsViewModel.ValidateChildQuestions(radioButton.BindingContext as RoadSideQuestion);
            ScrollToBotton();
        }
        else
        {
            if(RoadsideInitialQuestionsViewModel.QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
            {
                RoadsideInitialQuestionsViewModel.VaidateTowQuestion(radioButton.BindingContext as RoadSideQuestion);
            }
        }
    }

    void ScrollToBotton()
    {
        try
        {
            // On an empty stkMain this gives null, and the check below then skips the scroll.
            var lastitem = stkMain.Children.LastOrDefault();
            if (lastitem != null)
            {
                // Position Start brings the top of the newest child to the top of the visible
                // area.
                scrollView.ScrollToAsync((Element)lastitem, ScrollToPosition.Start, true);
            }
        }
        catch (System.Exception)
        {

        }
    }

    public void Editor_TextChanged(Object sender, TextChangedEventArgs e)
    {
        (BindingContext as RoadsideInitialQuestionsViewModel).ValidateQuestions();
    }
}
