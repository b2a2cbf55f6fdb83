/*
 * Holds the underwriting answers for a quote as a validatable model and converts them to and from
 * QuoteUnderwritingQuestion. Every setter follows one pattern: SetProperty stores the value in its
 * backing field, and ValidateProperty runs only when that call returns true, so validation follows
 * SetProperty's result rather than every assignment. FromBusinessEntity builds a model through
 * those setters. ToBusinessEntity writes every property back, including the three policy-start
 * parts, which FromBusinessEntity never reads.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Underwriting;

public class UnderwritingDataModel : ValidatableObject
    , IFromBusinessEntity<QuoteUnderwritingQuestion, UnderwritingDataModel>,
    IToBusinessEntity<QuoteUnderwritingQuestion>
{
    /// <summary>
    /// The three policy-start parts are kept as strings, not numbers. They are checked by the
    /// attributes below, and PolicyDateValidation is given their names.
    /// </summary>
    private string policyStartMonth;
    private string policyStartDay;
    private string policyStartYear;
    private string ssn;
    private DateTime? policyDate;
    private IList<UWQuestionDisplay> uWQuestionDisplay;
    private bool? isCurrentlyInsured;
    private bool? physDmgRisk;
    private string priorLiabilityLimits;
    private string fraudBlackBox;
    private string statedIPAddress;

    /// <summary>
    /// MaxLength(2) accepts null or at most two characters, and Required with AllowEmptyStrings
    /// false rejects null, empty and whitespace-only values. So "07" passes, while "" and "123"
    /// fail.
    /// </summary>
    [MaxLength(2)]
    [Required(AllowEmptyStrings = false, ErrorMessage = "*Month must be from 01 to 12.")]
    public string PolicyStartMonth
    {
        get { return policyStartMonth; }
        set
        {
            if (this.SetProperty(ref policyStartMonth, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// This value is selected from a drop-down 
    /// </summary>
    [MaxLength(2)]
    [Required(AllowEmptyStrings = false, ErrorMessage = "*Day must be valid day in current selected month.")]
    public string PolicyStartDay
    {
        get { return policyStartDay; }
        set
        {
            if (this.SetProperty(ref policyStartDay, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// This value is selected from a drop-down 
    /// </summary>
    [MaxLength(4)]
    [Required(AllowEmptyStrings = false, ErrorMessage = "*Required")]
    public string PolicyStartYear
    {
        // With MaxLength(4) and Required, a value of four characters passes, while five
        // characters, an empty string or only whitespace fail.
        get { return policyStartYear; }
        set
        {
            if (this.SetProperty(ref policyStartYear, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional. However if the SSN is not valid then the FraudBlackbox field needs to be populated. Format: 123-45-6789 or 123456789
    /// </summary>
    [RegularExpression(@"^\d{9}|\d{3}-\d{2}-\d{4}$", ErrorMessage = " *Invalid SSN")]
    public string SSN
    {
        // The RegularExpression attribute treats null or empty as valid and counts a match only
        // when it spans the whole string. So 123456789 and 123-45-6789 pass, and 1234567890 fails.
        get { return ssn; }
        set
        {
            if (this.SetProperty(ref ssn, value))
            {
                base.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// PolicyDateValidation receives the names of the three start-date properties, not their
    /// values. Those are separate strings: setting them does not change PolicyDate, and setting
    /// PolicyDate does not fill them.
    /// </summary>
    [PolicyDateValidation(nameof(PolicyStartMonth), nameof(PolicyStartDay), nameof(PolicyStartYear), ErrorMessage = "The value is not valid for PolicyDate")]
    public DateTime? PolicyDate
    {
        get => policyDate;
        set
        {
            if (this.SetProperty(ref policyDate, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// No property from here down to StatedIPAddress carries a validation attribute. The nullable
    /// bools keep null apart from false, so an unanswered question stays distinct from a no.
    /// </summary>
    public IList<UWQuestionDisplay> UWQuestionDisplay
    {
        get { return uWQuestionDisplay; }
        set
        {
            if (this.SetProperty(ref uWQuestionDisplay, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool? IsCurrentlyInsured
    {
        get { return isCurrentlyInsured; }
        set
        {
            if (this.SetProperty(ref isCurrentlyInsured, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool? PhysDmgRisk
    {
        get { return physDmgRisk; }
        set
        {
            if (this.SetProperty(ref physDmgRisk, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public string PriorLiabilityLimits
    {
        get { return priorLiabilityLimits; }
        set
        {
            if (this.SetProperty(ref priorLiabilityLimits, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public string FraudBlackBox
    {
        get { return fraudBlackBox; }
        set
        {
            if (this.SetProperty(ref fraudBlackBox, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public string StatedIPAddress
    {
        get { return statedIPAddress; }
        set
        {
            if (this.SetProperty(ref statedIPAddress, value))
            {
                base.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// A null businessEntity throws NullReferenceException. Each initializer assignment runs its
    /// setter, so ValidateProperty may fire per field during construction. PolicyStartMonth,
    /// PolicyStartDay and PolicyStartYear are not set here and stay null, so their Required rules
    /// fail until they are filled.
    /// </summary>
    public static UnderwritingDataModel FromBusinessEntity(QuoteUnderwritingQuestion businessEntity)
    {
        return new UnderwritingDataModel
        {
            IsCurrentlyInsured = businessEntity.IsCurrentlyInsured,
            UWQuestionDisplay = businessEntity.UWQuestionDisplay,
            PolicyDate = businessEntity.PolicyDate,
            SSN = businessEntity.SSN,
            PriorLiabilityLimits = businessEntity.PriorLiabilityLimits,
            FraudBlackBox = businessEntity.FraudCheckBlackBox,
            StatedIPAddress = businessEntity.StatedIPAddress,
            PhysDmgRisk = businessEntity.PhysDmgRisk
        };
    }

    /// <summary>
    /// Writes all eleven properties into a new QuoteUnderwritingQuestion, renaming FraudBlackBox to
    /// FraudCheckBlackBox. No validation state is checked first, so values pass through whether or
    /// not they satisfy the attributes.
    /// </summary>
    public QuoteUnderwritingQuestion ToBusinessEntity()
    {
        return new QuoteUnderwritingQuestion
        {
            IsCurrentlyInsured = IsCurrentlyInsured,
            UWQuestionDisplay = UWQuestionDisplay,
            PolicyDate = PolicyDate,
            PolicyStartDay = PolicyStartDay,
            PolicyStartMonth = PolicyStartMonth,
            PolicyStartYear = PolicyStartYear,
            SSN = SSN,
            PriorLiabilityLimits = PriorLiabilityLimits,
            FraudCheckBlackBox = FraudBlackBox,
            StatedIPAddress = StatedIPAddress,
            PhysDmgRisk = PhysDmgRisk
        };
    }
}
