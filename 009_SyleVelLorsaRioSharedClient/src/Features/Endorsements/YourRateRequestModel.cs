/*
 * Backs the rate review step. It holds the endorsement coverages, a user-edited coverage
 * collection that raises a change notice when replaced, and two answers that are validated as they
 * change. Validation passes only when ChangesAuthorized is true and IsMakingPaymentToday has been
 * answered.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Resources;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class YourRateRequestModel : ValidatableObject, INotifyPropertyChanged
{
    public List<EndorsementCoverageInfo> Coverages;

    /// <summary>
    /// This is a public property too, and setting it directly skips the change notice that
    /// UserInputCoverage raises.
    /// </summary>
    public ObservableCollection<EndorsementCoverageInfo> _userInputCoverage { get; set; } = new ObservableCollection<EndorsementCoverageInfo>();
    public ObservableCollection<EndorsementCoverageInfo> UserInputCoverage
    {
        get
        {
            return _userInputCoverage;
        }
        set
        {
            // This is a reference comparison, so assigning the same collection instance raises no
            // event.
            if (_userInputCoverage != value)
            {
                _userInputCoverage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UserInputCoverage)));
            }
        }
    }

    private bool _changesAuthorized;
    /// <summary>
    /// Required on a non-nullable bool never fails, since false is a value; a range of true to true
    /// forces the box to be ticked.
    /// </summary>
    [Range(typeof(bool), "true", "true", ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_YourRateRequestModel_ChangeAuthorizedRequired))]
    public bool ChangesAuthorized
    {
        get { return _changesAuthorized; }
        set
        {
            // SetProperty reports whether the value changed, so validation runs only on a real
            // change.
            if (SetProperty(ref _changesAuthorized, value))
                ValidateProperty(value);
        }
    }


    private bool? _isMakingPaymentToday;
    /// <summary>
    /// Required on a bool? fails only while it is null, so an answer of false counts as given.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_YourRateRequestModel_IsMakingPaymentTodayRequired))]
    public bool? IsMakingPaymentToday
    {
        get { return _isMakingPaymentToday; }
        set
        {
            // Validation runs only when the value actually changes, as with ChangesAuthorized.
            if (SetProperty(ref _isMakingPaymentToday, value))
                ValidateProperty(value);
        }
    }
}
