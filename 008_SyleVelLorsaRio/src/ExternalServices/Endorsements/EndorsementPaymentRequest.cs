/*
 * Builds the JSON body for endorsement payment calls by turning one of four payment requests into
 * a PaymentProcessorContext: credit card or electronic check, each with or without saved-payment
 * settings. Each From overload calls its matching Initialize method, which builds a new AutoMapper
 * configuration and mapper on every call. It then maps the request through that mapper and wraps
 * the result in a new request object. Each configuration registers the request-to-context map and
 * the payment-info-to-LoginInformation map that the context's LoginInformation member relies on,
 * so both must stay in the same configuration. No state is shared between calls, and the four
 * configurations differ in payment fields, saved-payment fields and the fixed values set after
 * mapping.
 */
using AutoMapper;
using MapperServiceProvider = AutoMapper.Mapper;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.ExternalServices;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// With opt-in serialization, Newtonsoft writes only members marked [JsonProperty], so
    /// PaymentProcessorContext is the only property this class adds to the body. A new property is
    /// not sent until it carries the attribute.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementPaymentRequest: RestRequestObject
    {
        /// <summary>
        /// The null! initializer only silences the nullable warning. Every From overload assigns
        /// this property, but an instance created directly with new keeps it null until a caller
        /// sets it.
        /// </summary>
        [JsonProperty]
        public PaymentProcessorContext PaymentProcessorContext { get; set; } = null!;

        /// <summary>
        /// Converts a one-time card payment. The resulting context carries the card details, login
        /// information built from the card info, the amount, a single downpayment entry and
        /// PaymentType "CreditCard".
        /// </summary>
        public static EndorsementPaymentRequest From(ApplyCreditCardPaymentRequest creditCardPaymentRequest)
        {
            var endorsementPaymentRequest = new EndorsementPaymentRequest();
            // The mapper only knows the maps registered by the initializer it came from. Each
            // overload must therefore pair with its own initializer, because mapping a type pair
            // the configuration lacks makes AutoMapper throw.
            MapperServiceProvider mapperServiceProvider = InitializeCreditCardAutomapper();
            // The request is mapped into a freshly created context, so nothing from earlier calls
            // carries over.
            endorsementPaymentRequest.PaymentProcessorContext = mapperServiceProvider.Map<ApplyCreditCardPaymentRequest, PaymentProcessorContext>(creditCardPaymentRequest);
            return endorsementPaymentRequest;
        }

        /// <summary>
        /// Converts a card payment that also carries saved-payment choices. It adds the
        /// customer-pay save, default and id fields and sets IsEcomm to true on top of the one-time
        /// card mapping.
        /// </summary>
        public static EndorsementPaymentRequest From(ApplyCreditCardSavePaymentRequest creditCardSavePaymentRequest)
        {
            var endorsementPaymentRequest = new EndorsementPaymentRequest();
            // Uses the save-specific configuration, since the one-time card configuration has no
            // map for ApplyCreditCardSavePaymentRequest.
            MapperServiceProvider mapperServiceProvider = InitializeCreditCardSaveAutomapper();
            endorsementPaymentRequest.PaymentProcessorContext = mapperServiceProvider.Map<ApplyCreditCardSavePaymentRequest, PaymentProcessorContext>(creditCardSavePaymentRequest);
            return endorsementPaymentRequest;
        }
        /// <summary>
        /// Converts a one-time electronic check payment into bank account fields, login
        /// information, the amount, one downpayment entry and PaymentType "ECheck".
        /// </summary>
        public static EndorsementPaymentRequest From(ApplyECheckPaymentRequest checkPaymentRequest)
        {
            var endorsementPaymentRequest = new EndorsementPaymentRequest();
            // The check configuration maps ECheckPaymentInfo rather than card info, so calling
            // this overload with any other initializer would fail at map time.
            MapperServiceProvider mapperServiceProvider = InitializeCheckAutomapper();
            endorsementPaymentRequest.PaymentProcessorContext = mapperServiceProvider.Map<ApplyECheckPaymentRequest, PaymentProcessorContext>(checkPaymentRequest);
            return endorsementPaymentRequest;
        }

        /// <summary>
        /// Converts a check payment with saved-payment choices. Unlike the card-save path, its
        /// configuration never assigns IsEcomm, so that flag keeps whatever value
        /// PaymentProcessorContext starts with.
        /// </summary>
        public static EndorsementPaymentRequest From(ApplyECheckSavePaymentRequest checkSavePaymentRequest)
        {
            var endorsementPaymentRequest = new EndorsementPaymentRequest();
            // Pairs the save-check request with the only configuration that registers it as a
            // source type.
            MapperServiceProvider mapperServiceProvider = InitializeCheckSaveAutomapper();
            endorsementPaymentRequest.PaymentProcessorContext = mapperServiceProvider.Map<ApplyECheckSavePaymentRequest, PaymentProcessorContext>(checkSavePaymentRequest);
            return endorsementPaymentRequest;
        }

        /// <summary>
        /// Public and static, so callers may build this mapper directly. Every call constructs and
        /// returns a new configuration and mapper instead of reusing one.
        /// </summary>
        public static MapperServiceProvider InitializeCreditCardAutomapper()
        {
            // All three maps are registered inside one configuration, because the LoginInformation
            // member below is mapped through the CreditCardPaymentInfo map declared alongside it.
            MapperConfiguration mapperConfiguration = new MapperConfiguration(cfg =>
            {
                // Most members copy from the nested CreditCardPaymentInfo, and the card's
                // expiration date is split into two fields. For a date in March, ExpirationMonth
                // becomes 3 and ExpirationYear gets that date's year. LoginInformation receives
                // the whole card-info object, which AutoMapper converts with the second map.
                cfg.CreateMap<ApplyCreditCardPaymentRequest, PaymentProcessorContext>()
                    .ForMember(destination => destination.DocumentId, option => option.MapFrom(source => source.DocumentId))
                    .ForMember(destination => destination.LoginInformation, option => option.MapFrom(source => source.CreditCardPaymentInfo))
                    .ForMember(destination => destination.CreditCardHolderName, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardHolderName))
                    .ForMember(destination => destination.CreditCardNumber, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardNumber))
                    .ForMember(destination => destination.ExpirationMonth, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardExpDate.Month))
                    .ForMember(destination => destination.ExpirationYear, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardExpDate.Year))
                    .ForMember(destination => destination.CreditCardCVV, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardCVV))
                    .ForMember(destination => destination.CreditCardZip, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardZip))
                    .ForMember(destination => destination.CreditCardType, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardType))
                    .ForMember(destination => destination.IsDebitCard, option => option.MapFrom(source => source.CreditCardPaymentInfo.IsDebitCard))
                    .ForMember(destination => destination.QuickPay, option => option.MapFrom(source => source.CreditCardPaymentInfo.QuickPay))
                    .ForMember(destination => destination.Amount, option => option.MapFrom(source => source.CreditCardPaymentInfo.Amount))            
                    .ForMember(destination => destination.EndorsementDownpayments, option => option.MapFrom(source => new EndorsementDownpayment[]{new EndorsementDownpayment{
                        // The downpayment list always holds exactly one entry whose amount equals
                        // the payment amount. A card Amount of 150.00 yields Amount 150.00 and one
                        // downpayment of 150.00 for the request's PolicyId and QuoteNumber.
                        PolicyId = source.PolicyId,
                        QuoteNumber = source.QuoteNumber,
                        DownpaymentAmount = source.CreditCardPaymentInfo.Amount
                    }}))
                    .AfterMap((source,destination) => {
                        // AfterMap runs once all member mappings are done, so this fixed value is
                        // what the context ends up with no matter what the source holds.
                        destination.PaymentType = "CreditCard";
                    });
                // The source UserId feeds two members. EmployeeNumber receives it as is, converted
                // by AutoMapper to that member's type, while UserId receives its string form, so
                // an id of 42 gives UserId "42".
                cfg.CreateMap<CreditCardPaymentInfo, LoginInformation>()
                    .ForMember(destination => destination.EmployeeNumber, option => option.MapFrom(source => source.UserId))
                    .ForMember(destination => destination.UserName, option => option.MapFrom(source => source.UserName))
                    .ForMember(destination => destination.UserId, option => option.MapFrom(source => source.UserId.ToString()))
                    .AfterMap((source, destination) => {
                        // The login provider type is a constant that does not depend on the
                        // source.
                        destination.LoginProviderType = "GrandCentral";
                    })
                    .AfterMap((source, destination) => {
                        // Chained AfterMap actions run in the order they are added, and the second
                        // one sets the fixed login type after the first.
                        destination.LoginType = "Insured";
                    });
                // Declares the same three downpayment values that the inline array above builds.
                // Changes to how a downpayment is filled should keep both in agreement.
                cfg.CreateMap<ApplyCreditCardPaymentRequest, EndorsementDownpayment>()
                    .ForMember(destination => destination.PolicyId, option => option.MapFrom(source => source.PolicyId))
                    .ForMember(destination => destination.QuoteNumber, option => option.MapFrom(source => source.QuoteNumber))
                    .ForMember(destination => destination.DownpaymentAmount, option => option.MapFrom(source => source.CreditCardPaymentInfo.Amount));
            });
            // Wraps the finished configuration in a mapper. The configuration is no longer changed
            // after this point.
            MapperServiceProvider mapperServiceProvider = new MapperServiceProvider(mapperConfiguration);
            return mapperServiceProvider;
        }

        /// <summary>
        /// Builds the card-save mapper, which is the card mapping plus the saved-payment fields and
        /// the IsEcomm flag.
        /// </summary>
        public static MapperServiceProvider InitializeCreditCardSaveAutomapper()
        {
            // Fresh configuration per call, holding the save-request map, the card-info login map
            // and the downpayment map.
            MapperConfiguration mapperConfiguration = new MapperConfiguration(cfg =>
            {
                // The last three scalar members carry the saved-payment choices. CustomerPaySave
                // and CustomerPayDefault become the Is-prefixed flags, and CustomerPayID becomes
                // CustomerPayId. The card and expiration fields are copied exactly as in the
                // one-time card map.
                cfg.CreateMap<ApplyCreditCardSavePaymentRequest, PaymentProcessorContext>()
                    .ForMember(destination => destination.DocumentId, option => option.MapFrom(source => source.DocumentId))
                    .ForMember(destination => destination.LoginInformation, option => option.MapFrom(source => source.CreditCardPaymentInfo))
                    .ForMember(destination => destination.CreditCardHolderName, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardHolderName))
                    .ForMember(destination => destination.CreditCardNumber, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardNumber))
                    .ForMember(destination => destination.ExpirationMonth, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardExpDate.Month))
                    .ForMember(destination => destination.ExpirationYear, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardExpDate.Year))
                    .ForMember(destination => destination.CreditCardCVV, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardCVV))
                    .ForMember(destination => destination.CreditCardZip, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardZip))
                    .ForMember(destination => destination.CreditCardType, option => option.MapFrom(source => source.CreditCardPaymentInfo.CreditCardType))
                    .ForMember(destination => destination.IsDebitCard, option => option.MapFrom(source => source.CreditCardPaymentInfo.IsDebitCard))
                    .ForMember(destination => destination.QuickPay, option => option.MapFrom(source => source.CreditCardPaymentInfo.QuickPay))
                    .ForMember(destination => destination.Amount, option => option.MapFrom(source => source.CreditCardPaymentInfo.Amount))
                    .ForMember(destination => destination.IsCustomerPaySave, option => option.MapFrom(source => source.CustomerPaySave))
                    .ForMember(destination => destination.IsCustomerPayDefault, option => option.MapFrom(source => source.CustomerPayDefault))
                    .ForMember(destination => destination.CustomerPayId, option => option.MapFrom(source => source.CustomerPayID))
                    .ForMember(destination => destination.EndorsementDownpayments, option => option.MapFrom(source => new EndorsementDownpayment[]{new EndorsementDownpayment{
                        // Again a single downpayment entry equal to the card amount, keyed by the
                        // request's policy and quote.
                        PolicyId = source.PolicyId,
                        QuoteNumber = source.QuoteNumber,
                        DownpaymentAmount = source.CreditCardPaymentInfo.Amount
                    }}))
                    .AfterMap((source,destination) => {
                        // Sets the payment type after member mapping, the same as for one-time
                        // cards.
                        destination.PaymentType = "CreditCard";
                    })
                    .AfterMap((source,destination) => {
                        // Only this configuration marks the context as e-commerce. A second
                        // AfterMap is used, and it runs after the PaymentType assignment.
                        destination.IsEcomm = true;
                    });
                // Identical to the one-time card login map. It must be repeated here because
                // configurations do not share maps.
                cfg.CreateMap<CreditCardPaymentInfo, LoginInformation>()
                    .ForMember(destination => destination.EmployeeNumber, option => option.MapFrom(source => source.UserId))
                    .ForMember(destination => destination.UserName, option => option.MapFrom(source => source.UserName))
                    .ForMember(destination => destination.UserId, option => option.MapFrom(source => source.UserId.ToString()))
                    .AfterMap((source, destination) => {
                        // Fixed provider type, set regardless of source values.
                        destination.LoginProviderType = "GrandCentral";
                    })
                    .AfterMap((source, destination) => {
                        // Fixed login type, applied after the provider type.
                        destination.LoginType = "Insured";
                    });
                // Downpayment map for the save request, with the same three values as the inline
                // entry above.
                cfg.CreateMap<ApplyCreditCardSavePaymentRequest, EndorsementDownpayment>()
                    .ForMember(destination => destination.PolicyId, option => option.MapFrom(source => source.PolicyId))
                    .ForMember(destination => destination.QuoteNumber, option => option.MapFrom(source => source.QuoteNumber))
                    .ForMember(destination => destination.DownpaymentAmount, option => option.MapFrom(source => source.CreditCardPaymentInfo.Amount));
            });
            // Creates the mapper that From(ApplyCreditCardSavePaymentRequest) relies on.
            MapperServiceProvider mapperServiceProvider = new MapperServiceProvider(mapperConfiguration);
            return mapperServiceProvider;
        }

        /// <summary>
        /// Builds the mapper for one-time electronic check payments. It carries no card,
        /// expiration, CVV or ZIP fields.
        /// </summary>
        public static MapperServiceProvider InitializeCheckAutomapper(){
            // The configuration holds the check request map, the check-info login map and the
            // downpayment map.
            MapperConfiguration mapperConfiguration = new MapperConfiguration(cfg =>
            {
                // The source names ECheckRoutingNum and ECheckAccountNum differ from the
                // destination names, and these explicit mappings connect them. AccountType,
                // QuickPay and Amount also come from the nested ECheckPaymentInfo.
                cfg.CreateMap<ApplyECheckPaymentRequest, PaymentProcessorContext>()
                    .ForMember(destination => destination.DocumentId, option => option.MapFrom(source => source.DocumentId))
                    .ForMember(destination => destination.LoginInformation, option => option.MapFrom(source => source.ECheckPaymentInfo))
                    .ForMember(destination => destination.ECheckAccountHolderName, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckAccountHolderName))
                    .ForMember(destination => destination.ECheckRoutingNumber, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckRoutingNum))
                    .ForMember(destination => destination.ECheckAccountNumber, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckAccountNum))
                    .ForMember(destination => destination.ECheckBankName, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckBankName))
                    .ForMember(destination => destination.AccountType, option => option.MapFrom(source => source.ECheckPaymentInfo.AccountType))
                    .ForMember(destination => destination.QuickPay, option => option.MapFrom(source => source.ECheckPaymentInfo.QuickPay))
                    .ForMember(destination => destination.Amount, option => option.MapFrom(source => source.ECheckPaymentInfo.Amount))
                    .ForMember(destination => destination.EndorsementDownpayments, option => option.MapFrom(source => new EndorsementDownpayment[]{new EndorsementDownpayment{
                        // One downpayment entry equal to the check amount. A check Amount of 80.00
                        // yields one downpayment of 80.00.
                        PolicyId = source.PolicyId,
                        QuoteNumber = source.QuoteNumber,
                        DownpaymentAmount = source.ECheckPaymentInfo.Amount
                    }}))
                    .AfterMap((source,destination) => {
                        // Marks the context as a check payment once all members are mapped.
                        destination.PaymentType = "ECheck";
                    });
                // Builds login information from the check info, with the same field rules as the
                // card login map: UserId goes to EmployeeNumber and to UserId as a string.
                cfg.CreateMap<ECheckPaymentInfo, LoginInformation>()
                    .ForMember(destination => destination.EmployeeNumber, option => option.MapFrom(source => source.UserId))
                    .ForMember(destination => destination.UserName, option => option.MapFrom(source => source.UserName))
                    .ForMember(destination => destination.UserId, option => option.MapFrom(source => source.UserId.ToString()))
                    .AfterMap((source, destination) => {
                        // Constant provider type, independent of the check data.
                        destination.LoginProviderType = "GrandCentral";
                    })
                    .AfterMap((source, destination) => {
                        // Constant login type, set after the provider type.
                        destination.LoginType = "Insured";
                    });
                // Standalone downpayment map for check requests. It draws the amount from
                // ECheckPaymentInfo.
                cfg.CreateMap<ApplyECheckPaymentRequest, EndorsementDownpayment>()
                    .ForMember(destination => destination.PolicyId, option => option.MapFrom(source => source.PolicyId))
                    .ForMember(destination => destination.QuoteNumber, option => option.MapFrom(source => source.QuoteNumber))
                    .ForMember(destination => destination.DownpaymentAmount, option => option.MapFrom(source => source.ECheckPaymentInfo.Amount));
            });
            // Creates the mapper that From(ApplyECheckPaymentRequest) uses.
            MapperServiceProvider mapperServiceProvider = new MapperServiceProvider(mapperConfiguration);
            return mapperServiceProvider;
        }

        /// <summary>
        /// Builds the mapper for check payments with saved-payment choices. It is the check mapping
        /// plus the three customer-pay fields.
        /// </summary>
        public static MapperServiceProvider InitializeCheckSaveAutomapper()
        {
            // A new configuration per call, with the save-check map and its two companion maps.
            MapperConfiguration mapperConfiguration = new MapperConfiguration(cfg =>
            {
                // Bank fields are copied as in the one-time check map. CustomerPaySave,
                // CustomerPayDefault and CustomerPayID then fill the context's saved-payment
                // members.
                cfg.CreateMap<ApplyECheckSavePaymentRequest, PaymentProcessorContext>()
                    .ForMember(destination => destination.DocumentId, option => option.MapFrom(source => source.DocumentId))
                    .ForMember(destination => destination.LoginInformation, option => option.MapFrom(source => source.ECheckPaymentInfo))
                    .ForMember(destination => destination.ECheckAccountHolderName, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckAccountHolderName))
                    .ForMember(destination => destination.ECheckRoutingNumber, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckRoutingNum))
                    .ForMember(destination => destination.ECheckAccountNumber, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckAccountNum))
                    .ForMember(destination => destination.ECheckBankName, option => option.MapFrom(source => source.ECheckPaymentInfo.ECheckBankName))
                    .ForMember(destination => destination.AccountType, option => option.MapFrom(source => source.ECheckPaymentInfo.AccountType))
                    .ForMember(destination => destination.QuickPay, option => option.MapFrom(source => source.ECheckPaymentInfo.QuickPay))
                    .ForMember(destination => destination.Amount, option => option.MapFrom(source => source.ECheckPaymentInfo.Amount))
                    .ForMember(destination => destination.IsCustomerPaySave, option => option.MapFrom(source => source.CustomerPaySave))
                    .ForMember(destination => destination.IsCustomerPayDefault, option => option.MapFrom(source => source.CustomerPayDefault))
                    .ForMember(destination => destination.CustomerPayId, option => option.MapFrom(source => source.CustomerPayID))
                    .ForMember(destination => destination.EndorsementDownpayments, option => option.MapFrom(source => new EndorsementDownpayment[]{new EndorsementDownpayment{
                        // A single downpayment entry carrying the check amount for the request's
                        // policy and quote.
                        PolicyId = source.PolicyId,
                        QuoteNumber = source.QuoteNumber,
                        DownpaymentAmount = source.ECheckPaymentInfo.Amount
                    }}))
                    .AfterMap((source,destination) => {
                        // Only the payment type is set after mapping here, and IsEcomm is left
                        // untouched.
                        destination.PaymentType = "ECheck";
                    });
                // The check-info login map is repeated for this configuration, because the
                // LoginInformation member depends on it.
                cfg.CreateMap<ECheckPaymentInfo, LoginInformation>()
                    .ForMember(destination => destination.EmployeeNumber, option => option.MapFrom(source => source.UserId))
                    .ForMember(destination => destination.UserName, option => option.MapFrom(source => source.UserName))
                    .ForMember(destination => destination.UserId, option => option.MapFrom(source => source.UserId.ToString()))
                    .AfterMap((source, destination) => {
                        // Fixed provider type, applied regardless of source.
                        destination.LoginProviderType = "GrandCentral";
                    })
                    .AfterMap((source, destination) => {
                        // Fixed login type, applied after the provider type.
                        destination.LoginType = "Insured";
                    });
                // Downpayment map for save-check requests, matching the inline entry's three
                // values.
                cfg.CreateMap<ApplyECheckSavePaymentRequest, EndorsementDownpayment>()
                    .ForMember(destination => destination.PolicyId, option => option.MapFrom(source => source.PolicyId))
                    .ForMember(destination => destination.QuoteNumber, option => option.MapFrom(source => source.QuoteNumber))
                    .ForMember(destination => destination.DownpaymentAmount, option => option.MapFrom(source => source.ECheckPaymentInfo.Amount));
            });
            // Creates the mapper that From(ApplyECheckSavePaymentRequest) uses.
            MapperServiceProvider mapperServiceProvider = new MapperServiceProvider(mapperConfiguration);
            return mapperServiceProvider;
        }
    }
}
