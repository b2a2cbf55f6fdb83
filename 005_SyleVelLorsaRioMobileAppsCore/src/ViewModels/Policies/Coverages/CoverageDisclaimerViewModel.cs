/*
 * Supplies the coverage disclaimer screen with a title taken from the brand name and a three-part
 * disclaimer, all fixed at construction. Each part is a string property whose setter skips the
 * change notification when the new text matches the old one ordinally, so bindings refresh only on
 * a real change.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages
{
    public class CoverageDisclaimerViewModel : PolicyBaseViewModel
    {
        private string _disclaimerPt1;
        private string _disclaimerPt2;
        private string _disclaimerPt3;

        public string DisclaimerPt1
        {
            get => _disclaimerPt1;
            set
            {
                // Ordinal comparison is case- and culture-sensitive, and two nulls count as equal,
                // so assigning null over null raises nothing.
                if (string.Equals(_disclaimerPt1, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _disclaimerPt1 = value;
                this.RaisePropertyChanged();
            }
        }
        public string DisclaimerPt2
        {
            get => _disclaimerPt2;
            set
            {
                if (string.Equals(_disclaimerPt2, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _disclaimerPt2 = value;
                this.RaisePropertyChanged();
            }
        }
        public string DisclaimerPt3
        {
            get => _disclaimerPt3;
            set
            {
                if (string.Equals(_disclaimerPt3, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _disclaimerPt3 = value;
                this.RaisePropertyChanged();
            }
        }

        public CoverageDisclaimerViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m,
                                                                    IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = AppSettings.BrandName;
            // Parts two and three start with a space so the three parts read as one paragraph when
            // joined end to end.
            DisclaimerPt1 = "The information presented in this App is not a declarations page, policy, or endorsement, nor any part thereof.";
            DisclaimerPt2 = " Recent changes to the policy may not be reflected.";
            // BrandName is read once during construction, so a later change to it does not update
            // this text. The text ends with a newline followed by a carriage return.
            DisclaimerPt3 = " If you have any questions about this information or would like to obtain the most current information, " +
                "a declarations page, or a copy of your policy, please contact your " + AppSettings.BrandName + " agent for assistance. " + "\n\r";
        }
    }
}
