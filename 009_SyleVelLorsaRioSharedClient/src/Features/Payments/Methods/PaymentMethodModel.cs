/*
 * Binds one payment method, either a card or a bank account, for entry and display, and each
 * setter stores its value and triggers validation through ValidatableObject. The Type string,
 * "card" or "check", decides which RequiredIf rules apply and whether Processor works out a card
 * brand. Expiration month and year are kept as strings, and ExpirationDate and IsExpired are
 * computed from them. The two FromBusinessEntity overloads turn saved cards and saved eChecks into
 * masked instances for PaymentMethodsService.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;

public class PaymentMethodModel : ValidatableObject
{
    /// <summary>
    /// Discriminator read by the RequiredIf rules, by Processor and by the delete call in
    /// PaymentMethodsService; a new instance starts as a card.
    /// </summary>
    private string _type = "card";
    private string _accountHolderName;
    /// <summary>
    /// New methods default to being saved, and both FromBusinessEntity overloads also set this to
    /// true.
    /// </summary>
    private bool _savePaymentMethod = true;
    private bool _setAsDefault;
    private string _cardNumber;
    private string _zipCode;
    private string _expirationMonth;
    private string _expirationYear;
    private string _securityCode;
    private string _bankName;
    private string _routingNumber;
    private string _accountNumber;
    private string _confirmAccountNumber;
    /// <summary>
    /// Starts as "checking", so the CheckAccountType requirement is met unless a caller clears it.
    /// </summary>
    private string _checkAccountType = "checking";
    /// <summary>
    /// For saved methods this is filled from CustomerCCID or CustomerACHID and is sent back as
    /// CustomerPayID when deleting.
    /// </summary>
    public Guid Id { get; set; }
    public bool IsQuickPay { get; set; }

    public string LastFourDigits { get; set; }

    /// <summary>
    /// Has no validation attribute of its own; the other properties' RequiredIf rules name it as
    /// their dependent property and compare it with "card" or "check".
    /// </summary>
    public string Type
    {
        get => _type;
        set
        {
            if (SetProperty(ref _type, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Both rules guard the same property with different messages, so the wording of the
    /// name-required error follows the chosen Type.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_CardHolderNameRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "check",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_AccountHolderNameRequired),
        ErrorMessageResourceType = typeof(Strings))]
    public string AccountHolderName
    {
        get => _accountHolderName;
        set
        {
            if (SetProperty(ref _accountHolderName, value))
                ValidateProperty(value);
        }
    }

    public bool SavePaymentMethod
    {
        get => _savePaymentMethod;
        set
        {
            if (SetProperty(ref _savePaymentMethod, value))
                ValidateProperty(value);
        }
    }

    public bool SetAsDefault
    {
        get => _setAsDefault;
        set
        {
            if (SetProperty(ref _setAsDefault, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// StringLength accepts null, so a check-type method with no card number passes this rule; the
    /// 15 to 16 range matches the Amex and other lengths that Processor recognizes.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_CardNumberRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 16, MinimumLength = 15, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_CardNumberLength), ErrorMessageResourceType = typeof(Strings))]
    public string CardNumber
    {
        get => _cardNumber;
        set
        {
            if (SetProperty(ref _cardNumber, value))
                ValidateProperty(value);
        }
    }

    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ZipCodeRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 5, MinimumLength = 5, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ZipCodeLength), ErrorMessageResourceType = typeof(Strings))]
    public string ZipCode
    {
        get => _zipCode;
        set
        {
            if (SetProperty(ref _zipCode, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// The rules accept one or two digits; RegularExpressionAttribute must match the whole value,
    /// so "1a" fails even though it contains a digit.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationMonthRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 2, MinimumLength = 1, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationMonthLength), ErrorMessageResourceType = typeof(Strings))]
    [RegularExpression("([0-9]+)", ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationMonthValid), ErrorMessageResourceType = typeof(Strings))]
    public string ExpirationMonth
    {
        get => _expirationMonth;
        set
        {
            // Unlike the other setters, this one validates before storing and runs even when the
            // value is unchanged. It then always notifies ExpirationDate, because that property is
            // computed from month and year.
            ValidateProperty(value);
            SetProperty(ref _expirationMonth, value);
            RaisePropertyChanged(nameof(ExpirationDate));
        }
    }

    /// <summary>
    /// Year must be exactly four digits, such as "2030"; a two-digit "30" fails the length rule.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationYearRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 4, MinimumLength = 4, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationYearLength), ErrorMessageResourceType = typeof(Strings))]
    [RegularExpression("([0-9]+)", ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationYearValid), ErrorMessageResourceType = typeof(Strings))]
    public string ExpirationYear
    {
        get => _expirationYear;
        set
        {
            ValidateProperty(value);
            SetProperty(ref _expirationYear, value);
            RaisePropertyChanged(nameof(ExpirationDate));
        }
    }

    /// <summary>
    /// Both rules name Type and "card" and share one message key, so a missing date and a rejected
    /// date show the same text.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationDateRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [FutureDateIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ExpirationDateRequired),
        ErrorMessageResourceType = typeof(Strings))]
    public DateTime? ExpirationDate
    {
        // Day is fixed at 1, so month "3" and year "2030" give 1 March 2030. A non-numeric or
        // out-of-range value gives null here.
        get => string.IsNullOrEmpty(ExpirationMonth) || string.IsNullOrEmpty(ExpirationYear)
            || !int.TryParse(ExpirationMonth, out var month) || month < 1 || month > 12
            || !int.TryParse(ExpirationYear, out var year) || year < 1
            ? null
            : new DateTime(year, month, 1);
        set
        {
            // Assigning null clears both parts; a date of 15 March 2030 stores "3" and "2030", and
            // the day is dropped. Month is set first, so the ExpirationDate notification it raises
            // still sees the old year.
            ExpirationMonth = value?.Month.ToString();
            ExpirationYear = value?.Year.ToString();
        }
    }

    /// <summary>
    /// Null when no valid date can be built. Because ExpirationDate is the first of the month,
    /// month "3" and year "2030" report expired from 1 March 2030 onward.
    /// </summary>
    public bool? IsExpired => ExpirationDate == null ? null : ExpirationDate <= DateTime.Today;

    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_SecurityCodeRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [Cvv("Please enter a valid CVV (Credit Card Verification Value).")]
    [RegularExpression("([0-9]+)", ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_SecurityCodeValid), ErrorMessageResourceType = typeof(Strings))]
    public string SecurityCode
    {
        get => _securityCode;
        set
        {
            if (SetProperty(ref _securityCode, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Brand name of a saved card, set by FromBusinessEntity. Saved numbers are masked with leading
    /// X, so Processor parses this instead of reading the digits.
    /// </summary>
    public string SavedCardType { get; set; }

    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "card",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ProcessorRequired),
        ErrorMessageResourceType = typeof(Strings))]
    public CardType? Processor
    {
        get
        {
            // A missing number or a non-card Type gives null, and the RequiredIf rule on this
            // property reports that when Type is card.
            if (CardNumber == null)
                return null;

            if (Type != "card")
                return null;

            //Used for when viewing an saved credit card
            if (!string.IsNullOrEmpty(SavedCardType))
                return Enum.Parse<CardType>(SavedCardType);

            // The brand comes from the leading digits: a 16-digit number starting with 4 is Visa,
            // with 5 MasterCard, with 6011 Discover, so "4111111111111111" gives Visa. Other
            // 16-digit prefixes fall through to null.
            if (CardNumber.Length == 16)
            {
                if (CardNumber.StartsWith('4'))
                    return CardType.Visa;

                if (CardNumber.StartsWith('5'))
                    return CardType.MasterCard;

                if (CardNumber.StartsWith("6011"))
                    return CardType.Discover;
            }

            // Only a 15-digit number starting with 3 maps to Amex; any other first digit or any
            // other length yields null.
            if (CardNumber.Length == 15)
            {
                if (CardNumber.StartsWith('3'))
                    return CardType.Amex;
            }

            return null;
        }
    }

    public string BankName
    {
        get => _bankName;
        set
        {
            if (SetProperty(ref _bankName, value))
                ValidateProperty(value);
        }
    }


    /// <summary>
    /// Exactly nine characters when present; a masked saved routing number is also nine characters,
    /// so it passes.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "check",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_RoutingNumberRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 9, MinimumLength = 9, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_RoutingNumberLength), ErrorMessageResourceType = typeof(Strings))]
    public string RoutingNumber
    {
        get => _routingNumber;
        set
        {
            if (SetProperty(ref _routingNumber, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Six to seventeen characters when present; a masked saved account number is nine characters,
    /// which is inside that range.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "check",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_AccountNumberRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [StringLength(maximumLength: 17, MinimumLength = 6, ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_AccountNumberLength), ErrorMessageResourceType = typeof(Strings))]
    public string AccountNumber
    {
        get => _accountNumber;
        set
        {
            if (SetProperty(ref _accountNumber, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Required only for check-type methods and compared with AccountNumber by CompareProperty.
    /// </summary>
    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "check",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ConfirmAccountNumberRequired),
        ErrorMessageResourceType = typeof(Strings))]
    [CompareProperty(
        nameof(AccountNumber),
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_ConfirmAccountNumberCompareProperty),
        ErrorMessageResourceType = typeof(Strings))]
    public string ConfirmAccountNumber
    {
        get => _confirmAccountNumber;
        set
        {
            if (SetProperty(ref _confirmAccountNumber, value))
                ValidateProperty(value);
        }
    }

    [RequiredIf(
        dependentProperty: "Type",
        targetProperty: "check",
        ErrorMessageResourceName = nameof(Strings.Validation_PaymentMethodModel_CheckAccountTypeRequired),
        ErrorMessageResourceType = typeof(Strings))]
    public string CheckAccountType
    {
        get => _checkAccountType;
        set
        {
            if (SetProperty(ref _checkAccountType, value))
                ValidateProperty(value);
        }
    }

    public static PaymentMethodModel FromBusinessEntity(SavedCreditCardInfo entity)
    {
        // An empty or null CardType falls back to Visa; any other value must name a CardType
        // member, or Enum.Parse throws ArgumentException.
        var cardType = string.IsNullOrEmpty(entity.CardType) ? CardType.Visa : Enum.Parse<CardType>(entity.CardType);
        // Type is assigned before the fields whose RequiredIf rules compare against it. CardNumber
        // is masked by left-padding the last four with X: "1234" becomes twelve X then 1234, or
        // eleven X for Amex, which fits the 15 to 16 length rule. Month and year become strings
        // such as "3" and "2030".
        return new PaymentMethodModel
        {
            Id = entity.CustomerCCID,
            Type = "card",
            AccountHolderName = entity.CardHolderName,
            SavedCardType = cardType.ToString(),
            CardNumber = entity.CardLastFour.PadLeft(cardType == CardType.Amex ? 15 : 16, 'X'),
            LastFourDigits = entity.CardLastFour,
            ZipCode = entity.ZipCode,
            ExpirationMonth = entity.ExpirationMonth.ToString(),
            ExpirationYear = entity.ExpirationYear.ToString(),
            SecurityCode = entity.CardCVV,
            SavePaymentMethod = true,
            SetAsDefault = entity.DefaultCard,
        };
    }

    public static PaymentMethodModel FromBusinessEntity(SavedECheckInfo entity)
    {
        // Routing and account numbers are each padded to nine characters from their last four, so
        // "6789" becomes five X then 6789 and fits both length rules. Account type Checking maps
        // to "checking", and any other value maps to "savings".
        return new PaymentMethodModel
        {
            Id = entity.CustomerACHID,
            Type = "check",
            AccountHolderName = entity.AccountName,
            RoutingNumber = entity.RoutingLastFour.PadLeft(9, 'X'),
            AccountNumber = entity.AccountLastFour.PadLeft(9, 'X'),
            LastFourDigits = entity.AccountLastFour,
            CheckAccountType = entity.AccountType == BankAccountType.Checking ? "checking" : "savings",
            SavePaymentMethod = true,
            SetAsDefault = entity.DefaultAccount,
            BankName = entity.FinancialInstitution,
        };
    }
}
