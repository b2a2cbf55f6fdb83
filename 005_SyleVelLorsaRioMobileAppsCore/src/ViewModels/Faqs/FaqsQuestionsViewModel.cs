/*
 * Builds the list of FAQ questions and answers, choosing the entries by the configured brand. The
 * constructor sets the page title and the list once, so the content reflects AppSettings as they
 * were at construction.
 */
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs
{
    public class FaqsQuestionsViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Each pair is a question title and its answer body, in display order; BelmeTo gets six
        /// entries and every other brand gets five.
        /// </summary>
        [Reactive]
        public List<Tuple<string, string>> FaqsList { get; set; }

        public FaqsQuestionsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m,
            IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // The title uses the app name; for example, an AppName of "X" gives "X FAQs".
            Title = $"{AppSettings.AppName} FAQs";
            SetFaqsList();
        }

        private void SetFaqsList()
        {
            var tempList = new List<Tuple<string, string>>();

            // The first question is shared by every brand; only its body changes for BelmeTo.
            tempList.Add(Tuple.Create(AppResources.FaqsQuestionFirstTitle, (AppSettings.Brand == ApplicationBrand.BelmeTo ? AppResources.FaqsQuestionDirecAutoFirstBody : AppResources.FaqsQuestionFirstBody)));

            // BelmeTo shows questions six to ten; every other brand shows two to five instead, so
            // the two sets never appear together.
            if (AppSettings.Brand == ApplicationBrand.BelmeTo)
            {
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionSixTitle, AppResources.FaqsQuestionSixBody));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionSevenTitle, AppResources.FaqsQuestionSevenBody));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionEightTitle, AppResources.FaqsQuestionEightBody));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionNineTitle, AppResources.FaqsQuestionNineBody));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionTenTitle, AppResources.FaqsQuestionTenBody));
            }
            else
            {
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionSecondTitle, AppResources.FaqsQuestionSecondBody));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionThirdTitle, AppResources.FaqsQuestionThirdBody));
                // The body of question four is a format string whose placeholder receives
                // AppSettings.AppName.
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionFourTitle, string.Format(AppResources.FaqsQuestionFourBody, AppSettings.AppName)));
                tempList.Add(Tuple.Create(AppResources.FaqsQuestionFiveTitle, AppResources.FaqsQuestionFiveBody));
            }

            // The list is built locally and assigned in one step, so the reactive setter raises a
            // single change that carries the finished list.
            FaqsList = tempList;
        }
    }
}
