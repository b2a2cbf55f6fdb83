/*
 * Exercises the shared client's quote, lookup, validation, agent-profile and chat services through
 * a fresh provider from LibraryUnderTest.Services, with no log-in. The quote tests share one path:
 * StartQuote saves the named insured, which opens a quote and returns its context, and RatedQuote
 * adds one vehicle and rates it. Every later quote call wraps that context and its data with On,
 * so the call acts on the same quote. Results are checked from the library's answers and, for a
 * bound policy and for the chat clock, in the back end's shared store, whose clock the chat test
 * swaps and then restores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Click2Chat;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Details;
using SyleVel.LorsaRio.Shared.Client.Features.Quote;
using SyleVel.LorsaRio.Shared.Client.Features.Quote.Payment;
using SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.AgentLookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using Xunit;
using PageName = SyleVel.Standard.Models.Enums.PageName;

namespace SyleVel.Tests.SharedClient
{
    /// <summary>
    /// The shared client's quote, quote-routing, lookup, validation and click-to-chat services, as
    /// another caller uses them, against the back-end stand-in's quote, lookup and chat routes.
    /// </summary>
    [Collection("App")]
    public class QuoteAndLookupTests
    {
        /// <summary>
        /// Pairs a quote context with the request data, the shape every quote call below takes as
        /// input.
        /// </summary>
        private static QuoteRequest<T> On<T>(QuoteContext context, T data) => new() { Context = context, Data = data };

        /// <summary>
        /// Builds the named insured; accidents sets ManuallyReportedAccidentCount, which the
        /// referral test raises to 3 while the other tests leave it at 0.
        /// </summary>
        private static QuoteDriver Insured(int accidents = 0) => new()
        {
            FirstName = "Dana", LastName = "Reyes", DriverBirthYear = 1990, DriverBirthMonth = 6, DriverBirthDay = 15, Gender = "F", MaritalStatus = "S",
            RelationshipToInsured = "I", DriverStatus = "R", Email = "dana.reyes@example.com", ManuallyReportedAccidentCount = accidents,
            Address = new InsuredAddress { MailingAddress = "12 Elm St", City = "Austin", State = "TX", ZipCode = "78701" }
        };

        /// <summary>
        /// Saving the primary driver is what starts a quote, and the returned context with its
        /// QuoteNumber is what later calls pass back. A ZIP code that is not served comes back as a
        /// refusal whose message names that ZIP code.
        /// </summary>
        private static async Task<QuoteResponse<QuoteDriver>> StartQuote(IQuoteService quotes, QuoteDriver insured, string zipCode = "78701") =>
            await quotes.SavePrimaryDriverAsync(On(new QuoteContext { ZipCode = zipCode, PlanCode = "B1", MediaCode = "WEB0001", BrandCode = "BT", QuoteType = "single_policy" }, insured));

        /// <summary>A quote with its named insured and a 2021 Camry (driven by the insured), rated for 6 months.</summary>
        private static async Task<(QuoteContext Context, QuoteBillingDataResponse Rate)> RatedQuote(IQuoteService quotes, QuoteDriver insured)
        {
            // The context from the driver save identifies the quote for both the vehicle save and
            // the rating.
            var context = (await StartQuote(quotes, insured)).Context;
            // PrincipalAssignedDriverId 1 assigns the vehicle to the insured who was just saved.
            var vehicle = new QuoteVehicle
            {
                Type = "Auto", Year = 2021, Make = "TOYT", Model = "Camry", Style = "4D SEDAN", PrimaryUse = "C", OwnershipStatus = "F", PrincipalAssignedDriverId = 1
            };
            Assert.True((await quotes.SaveVehicleAsync(On(context, vehicle))).Successful);
            // Rates a six-month term; the amounts in rate.Data are strings, which is why callers
            // parse the down payment with decimal.Parse.
            var rate = await quotes.GetRateAsync(On(context, new QuoteBillingDataRequest { TermLength = 6, PageName = "Rate" }));
            Assert.True(rate.Successful, string.Join(" ", rate.Messages));
            return (context, rate.Data);
        }

        /// <summary>
        /// Builds a save holding one coverage for the given vehicle id; liability saves below pass
        /// 0, and vehicle saves pass 1, the id of the only vehicle.
        /// </summary>
        private static SaveVehicleCoverageData Cover(int vehicleId, string code, string limit) => new()
        {
            VehicleDescriptionData = new VehicleDescriptionData { Id = vehicleId },
            Coverages = { new SaveQuoteCoverageData { CoreCoverageData = new SaveCoreCoverageData { Name = code, TermLimit = limit } } }
        };

        [Fact]
        public async Task AQuoteGrowsWithEachSaveIsRatedAndBindsIntoAPolicy()
        {
            var quotes = LibraryUnderTest.Services().GetRequiredService<IQuoteService>();
            var (context, _) = await RatedQuote(quotes, Insured());
            // Each save returns a bool Value, and all of them must succeed before the rating,
            // because the expected premium counts the coverage, roadside and homeowner data saved
            // here.
            Assert.True((await quotes.SaveLiabilityCoveragesAsync(On(context, new SaveCoveragesRequest { CoverageList = new() { Cover(0, "BI", "50/100") } }))).Value);
            Assert.True((await quotes.SaveVehicleCoveragesAsync(On(context, new List<SaveVehicleCoverageData> { Cover(1, "COLL", "500") }))).Value);
            Assert.True((await quotes.SaveEnhancedFeaturesAndProductsAsync(On(context, new List<AdditionalCoverage> { new() { ID = "ROADSIDE", IsChecked = true } }))).Value);
            Assert.True((await quotes.SaveQuoteMarketingInfoDataAsync(On(context, new List<QuoteMarketingDataPoints> { new() { Name = "Homeowner", Value = "Y" } }))).Value);
            var lienholder = new AdditionalInterest { VehicleId = 1, Name = "Toyota Financial Services", Type = "LH" };
            Assert.True((await quotes.SaveVehicleAdditionalInterestAsync(On(context, new LienholderInfoDataRequest { AdditionalInterests = new() { lienholder } }))).Value);

            // Camry: BI 50/100 $120, PD 25 $60, collision 500 $120, comprehensive 500 $55; the insured (36) $100;
            // roadside $15: $470, less 5 % homeowner; paid in full another 5 % off.
            var rate = (await quotes.GetRateAsync(On(context, new QuoteBillingDataRequest { TermLength = 6, PageName = "Rate" }))).Data;
            // The figures fit together: 120+60+120+55+100+15 is 470, and 5 % off gives 446.50;
            // paid in full is 423.00, which is 470 less 10 %, so both discounts apply to the base
            // rather than one after the other; 446.50 / 6 rounds to 74.42, and each installment is
            // 5.00 more.
            Assert.Equal(("446.50", "74.42", "79.42", "423.00"), (rate.TotalPremium, rate.DownPaymentAmount, rate.InstallmentAmount, rate.PaidInFullAmount));
            // Loading the quote by its number gives back the same term premium, now as a decimal,
            // together with the insured's full name.
            var loaded = await quotes.GetLoadQuoteDataAsync(On(context, new GetQuoteDataRequest { QuoteNumber = $"{context.QuoteNumber}" }));
            Assert.Equal((446.50m, "Dana Reyes"), (loaded.Data.TermPremium, loaded.Data.NamedInsuredDriver.FullName));

            var payment = new PaymentViewModel();
            // Validate reports errors until AcceptAPTerms is set, and none after that.
            Assert.NotEmpty(payment.Validate());
            payment.AcceptAPTerms = true;
            Assert.Empty(payment.Validate());
            // The gateway token records the down payment, and the bind passes it back with the
            // same 74.42.
            var gateway = await quotes.GetPaymentGatewayURL(new GetPaymentGatewayURLRequest
            {
                QuoteNumber = context.QuoteNumber, DownPaymentAmount = 74.42m, ReturnUrl = "https://caller.example/done"
            });
            var bind = await quotes.ProcessBindAsync(On(context, new ProcessBindRequest
            {
                pgToken = gateway.Value.Token, bindPaymentInfo = new BindPaymentInfo { downPaymentAmount = 74.42m, isAutoPay = payment.AcceptAPTerms, draftDay = 5 }
            }));
            Assert.True(bind.Successful, string.Join(" ", bind.Messages));

            // The bound policy is read from the back end's store by the number the bind returned.
            var policy = BackEnd.BackEndServer.Store.Policy(bind.Data.policyNumber);
            Assert.StartsWith("4100023", bind.Data.policyNumber);
            // The remaining balance is the term premium less the down payment (446.50 − 74.42 =
            // 372.08), and draft day 5 becomes the day of the first scheduled premium invoice.
            Assert.Equal((bind.Data.policyId, "Reyes", "Camry", 372.08m, 5), (policy.PolicyId, policy.PolicyInfo.ContactInformation.LastName,
                policy.PolicyInfo.Vehicles.Single().Model, policy.Billing.RemainingBalanceAmount, policy.Schedule.First().PremInvDate.Day));
            // Right after the bind, the e-signature is outstanding and its URL carries the new
            // policy id.
            var esign = await quotes.GetEsigStatusNotificationWithUrlAsync(new ProduceEsignatureUrlRequest { PolicyId = bind.Data.policyId, Source = "Quote" });
            Assert.Equal(EsigNotification.Outstanding, esign.EsigNotification);
            Assert.Contains($"policyId={bind.Data.policyId}", esign.EsignatureInfo.Url);
            var again = new ProcessBindRequest { pgToken = gateway.Value.Token, bindPaymentInfo = new() { downPaymentAmount = 74.42m } };
            // A second bind with the token already used is refused, and its single message names
            // the policy that was already bound.
            Assert.Contains(bind.Data.policyNumber, (await quotes.ProcessBindAsync(On(context, again))).Messages.Single());
        }

        [Fact]
        public async Task QuoteCallsRefuseAnUnknownQuoteAZipCodeNotServedAndABindWithoutPayment()
        {
            var quotes = LibraryUnderTest.Services().GetRequiredService<IQuoteService>();
            // Quote 999 does not exist on the back end, so each call fails; the driver save
            // returns the back end's own text.
            var unknown = new QuoteContext { QuoteNumber = 999 };
            Assert.Equal("Quote not found.", (await quotes.SaveDriverAsync(On(unknown, Insured()))).Messages.Single());
            Assert.False((await quotes.IsInstallmentAvailableAsync(unknown)).Successful);
            Assert.False((await quotes.GetLoadQuoteDataAsync(On(unknown, new GetQuoteDataRequest { QuoteNumber = "999" }))).Successful);
            Assert.Contains("99999", (await StartQuote(quotes, Insured(), "99999")).Messages.Single());

            var (context, rate) = await RatedQuote(quotes, Insured());
            // Deleting driver 1, the named insured, is refused.
            Assert.False((await quotes.DeleteDriver(On(context, Insured()), 1)).Successful);
            // The gateway never issued the token "unpaid", so the bind is refused even with the
            // rated down payment.
            var unpaid = new ProcessBindRequest { pgToken = "unpaid", bindPaymentInfo = new() { downPaymentAmount = decimal.Parse(rate.DownPaymentAmount) } };
            var bind = await quotes.ProcessBindAsync(On(context, unpaid));
            Assert.Equal("No payment was made for this quote.", bind.Messages.Single());
        }

        [Fact]
        public async Task TheQuoteRulesReferIncidentsAndYesAnswersAndBoundDependentCoverages()
        {
            var quotes = LibraryUnderTest.Services().GetRequiredService<IQuoteService>();
            var (context, rate) = await RatedQuote(quotes, Insured(accidents: 3));
            // Three reported accidents give an MVR referral at the Bind page; binding after a real
            // payment still returns data, with isDeclined set.
            Assert.Equal(ReferType.MVRRefer, (await quotes.ExecuteApplicationRulesAsync(context, PageName.Bind)).Value.ReferType);
            var gateway = await quotes.GetPaymentGatewayURL(new GetPaymentGatewayURLRequest { QuoteNumber = context.QuoteNumber, DownPaymentAmount = decimal.Parse(rate.DownPaymentAmount) });
            var paid = new ProcessBindRequest { pgToken = gateway.Value.Token, bindPaymentInfo = new() { downPaymentAmount = decimal.Parse(rate.DownPaymentAmount) } };
            var bind = await quotes.ProcessBindAsync(On(context, paid));
            Assert.True(bind.Data.isDeclined);

            (context, _) = await RatedQuote(quotes, Insured());
            // A fresh quote with no accidents is not eligible for referral until a yes answer to
            // the RideShare question brings up that rule by name.
            Assert.False((await quotes.ExecuteApplicationRulesAsync(context, PageName.Bind)).Value.IsEligibleForRefer);
            var answer = new UWQuestionDisplay { QuestionName = "RideShare", AnswerText = "Y" };
            Assert.True((await quotes.SaveUWQuestionsAsync(On(context, new List<UWQuestionDisplay> { answer }), "Underwriting")).Value);
            Assert.Equal("RideShare", (await quotes.ExecuteApplicationRulesAsync(context, PageName.Bind)).Value.RuleName);

            Assert.True((await quotes.SaveLiabilityCoveragesAsync(On(context, new SaveCoveragesRequest { CoverageList = new() { Cover(0, "UM", "100/300") } }))).Value);
            var coverageRules = await quotes.EvaluateCoverageRulesAsync(context);
            // After UM is saved at 100/300, the coverage rules fail, and their one message names
            // Bodily Injury Liability 30/60.
            Assert.False(coverageRules.Value);
            Assert.Contains("Bodily Injury Liability 30/60", coverageRules.Messages.Single());
            var limits = await quotes.GetValidCoverageLimitsAsync(On(context, new GetValidCoverageLimitsRequest { CoverageCode = "BI", Limit = "50/100" }));
            // When asked with BI at 50/100, the UM limits offered are Rejected plus values up to
            // 50/100, none of them above the BI limit given.
            Assert.Equal(new[] { "Rejected", "30/60", "50/100" }, limits.Value.ErrorFreeCoverageData.Single(c => c.CovCode == "UM").AvailableLimits.Select(l => l.Key));
        }

        [Fact]
        public async Task LookupsAnswerFromTheLookupData()
        {
            var lookups = LibraryUnderTest.Services().GetRequiredService<ILookupService>();
            // One ZIP code serves as the context for the county, prior-limit and marital-status
            // lookups.
            var miamiBeach = new QuoteContext { ZipCode = "33139" };
            Assert.Equal(new[] { "Broward", "Miami-Dade", "Orange" }, (await lookups.GetCountyListAsync(miamiBeach)).Items);
            Assert.Equal("10/20", (await lookups.GetPriorLiabilityLimits(miamiBeach)).Value.DefaultLimit);
            // A ZIP code that is not served fails, rather than returning an empty county list.
            Assert.False((await lookups.GetCountyListAsync(new QuoteContext { ZipCode = "99999" })).Successful);
            // The result is a tuple of validity and address, and for 78701 the city is filled in.
            var (isValid, address) = (await lookups.ValidateAddressAsync(new QuoteContext { ZipCode = "78701" })).Value;
            Assert.Equal((true, "Austin"), (isValid, address.City));

            var rvMakes = await lookups.GetVehicleMakesAsync(new QuoteRequest<GetVehicleDataRequest> { Data = new() { Year = 2011, Types = new() { "RV" } } });
            // Makes are filtered by year and by the listed types, and the comparison also checks
            // their order.
            Assert.Equal(new[] { "Winnebago", "Jayco" }, rvMakes.Items.Select(m => m.Description));
            var styles = await lookups.GetVehicleBodyStylesAsync(new QuoteRequest<GetVehicleDataRequest> { Data = new() { Year = 2021, Make = "TOYT", Model = "Tacoma" } });
            Assert.Equal(new[] { "2D PICKUP", "4D PICKUP" }, styles.Items.Select(s => s.Value));
            var maritalStatus = await lookups.GetGeneralAvailabilityOptionsAsync(miamiBeach, LookupService.PageName.Driver, LookupService.FieldName.MaritalStatus, HeaderMode.IncludeSelect);
            // IncludeSelect places a Select entry ahead of the real options.
            Assert.Equal(new[] { "Select", "Single", "Married", "Divorced", "Widowed" }, maritalStatus.Items.Select(o => o.Value));

            // The policy's common lookups (Json.NET): models filtered by the vehicle parameter, a VIN decoded.
            var models = await lookups.GetVehicleModelsAsync("4100000001", 2021, "Auto", "TOYT");
            // These common lookups take a policy number instead of a quote context; the models
            // come back for the given year, type and make.
            Assert.Equal(new[] { "Camry", "Tacoma" }, models.Value.VehicleModels.Select(m => m.DisplayName));
            // The decoded VIN is read under CommonLookupOption.VinAuto, and there must be exactly
            // one entry.
            Assert.Equal("2021 Toyota Camry", (await lookups.LookupVehicleByVINAsync("4100000001", "4T1P09LF5JB486924")).Value[CommonLookupOption.VinAuto].Single().DisplayName);
            // An unknown policy number fails with the back end's own text.
            Assert.Equal("Policy not found.", (await lookups.GetCommonOptionsAsync("4199999999", CommonLookupOption.State)).Messages.Single());
            // The search text is lower case, and each name returned contains it capitalised.
            Assert.Equal(new[] { "Ford Motor Credit", "Bayside Credit Union" }, (await lookups.GetLienholdersAsync("credit")).Value.Content.Select(l => l.Name));
        }

        [Fact]
        public async Task CompanyContactInfoIsTheRateManualsPhoneNumber()
        {
            var contacts = LibraryUnderTest.Services().GetRequiredService<ICompanyContactInfoService>();
            // The contact number comes back as a string of digits, and code 999 fails.
            Assert.Equal("8005550200", (await contacts.Get(301)).Value);
            Assert.False((await contacts.Get(999)).Successful);
        }

        [Fact]
        public async Task AgentProfileLookupsReadFirmsAgentsAndTheWidgetSaved()
        {
            var agents = LibraryUnderTest.Services().GetRequiredService<IAgentProfileLookupService>();
            Assert.Equal("Oakline Agency Group", (await agents.GetCompanyName(320)).Value.FirmName);
            // An unknown firm id fails instead of returning an empty name.
            Assert.False((await agents.GetCompanyName(1)).Successful);
            // The logo is sent as bytes together with its name; the lookup gives back that name,
            // and the height as the string "60".
            var widget = new SaveAgentWidgetInfoRequest { AgentId = 9301, LogoName = "oakline.png", Logo = new byte[] { 1, 2, 3 }, Height = 60, Width = 200 };
            Assert.True((await agents.SaveAgentWidgetInfo(widget)).Successful);
            var agent = (await agents.LookUpVirtualAgentBasicInformation(9301)).Value;
            Assert.Equal(("Oakline Quotes Online", "oakline.png", "60"), (agent.AgentName, agent.LogoName, agent.Height));
            // Contracts come back as one entry each, in order, so the same state can appear twice.
            Assert.Equal(new[] { "TX", "FL", "TX" }, (await agents.GetAgentAllProdContractsAsync(9301)).Items.Select(c => c.State));
            Assert.False((await agents.GetAgentAllProdContractsAsync(1)).Successful);
        }

        [Fact]
        public async Task ValidationChecksZipCodesAndLicenceNumbersAgainstTheData()
        {
            var validation = LibraryUnderTest.Services().GetRequiredService<IValidationService>();
            var miami = await validation.ValidateZipCodeAsync("33131");
            // A served ZIP code returns its city and state information.
            Assert.Equal((true, true, "Miami"), (miami.Successful, miami.Value.IsValidZip, miami.Value.CityStateInfo.Single().City));
            var outside = await validation.ValidateZipCodeAsync("99999");
            // A ZIP code outside the area still returns a value, with IsValidZip false and a
            // message, while a malformed one fails outright.
            Assert.False(outside.Value.IsValidZip);
            Assert.Contains("not in our service area", outside.Messages.Single());
            var malformed = await validation.ValidateZipCodeAsync("3313A");
            Assert.Equal((false, "A ZIP code has five digits."), (malformed.Successful, malformed.Messages.Single()));

            Assert.True((await validation.ValidateDriverLicenseAsync("12345678", "TX", 1)).Value);
            var invalid = await validation.ValidateDriverLicenseAsync("A1234567", "TX", 1);
            // A licence number in the wrong format is still a successful call, with Value false
            // and a message; only an unknown state code makes the call fail.
            Assert.Equal((true, false, "The licence number does not match the Texas format."), (invalid.Successful, invalid.Value, invalid.Messages.Single()));
            Assert.False((await validation.ValidateDriverLicenseAsync("12345678", "ZZ", 1)).Successful);
        }

        [Fact]
        public async Task ChatIsOpenInTheDataHoursAndEachSessionEndsOnce()
        {
            var services = LibraryUnderTest.Services();
            var policy = (await services.GetRequiredService<IPolicyDetailsService>().GetShallowPolicyDetailsAsync("4100000001")).Value;
            var chat = services.GetRequiredService<IClick2ChatService>();
            var store = BackEnd.BackEndServer.Store;
            // Store.Clock sets the time the chat hours are judged by; the old clock is kept here
            // and restored in finally so other tests in the collection see the real time.
            var clock = store.Clock;
            try
            {
                store.Clock = () => new DateTimeOffset(2026, 12, 15, 10, 0, 0, TimeSpan.FromHours(-6)); // a Tuesday, 10:00 in Chicago
                var first = (await chat.GetAvailabilityAsync(policy, "belmeto")).Value;
                var second = (await chat.GetAvailabilityAsync(policy, "belmeto")).Value;
                Assert.True(first.IsAgentAvailable && first.IsNormalBusinessHours);
                // Each availability request raises the estimated wait by 3 over the one before it.
                Assert.Equal(first.EstimatedWaitTime + 3, second.EstimatedWaitTime);
                Assert.True((await chat.EndChatSessionAsync(first.Token)).Successful);
                // Each token ends its session once, and a second end on the same token fails.
                Assert.False((await chat.EndChatSessionAsync(first.Token)).Successful);
                Assert.True((await chat.EndChatSessionAsync(second.Token)).Successful);

                store.Clock = () => new DateTimeOffset(2026, 12, 13, 10, 0, 0, TimeSpan.FromHours(-6)); // a Sunday
                var closed = (await chat.GetAvailabilityAsync(policy, "belmeto")).Value;
                Assert.False(closed.IsAgentAvailable);
                // On a Sunday no agent is available, and the single reason lists the opening
                // hours, Saturday among them.
                Assert.Contains("Saturday 09:00-17:00", closed.UnavailableReasons.Single());
            }
            finally
            {
                store.Clock = clock;
            }
        }
    }
}
