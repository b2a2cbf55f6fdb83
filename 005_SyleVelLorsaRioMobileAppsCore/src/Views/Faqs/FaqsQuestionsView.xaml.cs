/*
 * Builds the FAQ questions page by loading its XAML layout, then binding it to a view model taken
 * from the app-wide service container.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Faqs
{
    public partial class FaqsQuestionsView : BasePage<FaqsQuestionsViewModel>
    {
        public FaqsQuestionsView()
        {
            InitializeComponent();

            // GetService returns null when no view model is registered, which leaves the page with
            // no binding source.
            FaqsQuestionsViewModel ViewModel = App.Services.GetService<FaqsQuestionsViewModel>();
            BindingContext = ViewModel;
        }
    }
}
