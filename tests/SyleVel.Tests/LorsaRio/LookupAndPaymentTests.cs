/*
 * Checks how lookup parameters and endorsement payment requests are shaped for the back end.
 * Lookup parameters are serialized as an array of the base type and read back as their concrete
 * subtypes by their Name field. An endorsement reply's bytes are unwrapped into a policy. The card
 * and e-check payment requests are each turned into a payment processor context with one down
 * payment.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using SyleVel.LorsaRio.ExternalServices.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using Xunit;

namespace SyleVel.Tests.LorsaRio
{
    public class LookupAndPaymentTests
    {
        [Fact]
        public void LookupParametersTravelByNameAndComeBackAsTheirKind()
        {
            LookupParameter[] sent =
            {
                new VinLookupParameter("1hgcm82633a004352"),
                new VehicleLookupParameter("PPA", 2020, "HONDA"),
                LookupParameter.Create("VehicleType", "Auto"),
            };
            // Serializing as the base array type writes each element's type name into Name.
            string json = JsonConvert.SerializeObject(sent);
            // The VIN is upper-cased at construction, so the lowercase input appears upper-cased
            // in the JSON.
            Assert.Contains("{\"Name\":\"VinLookupParameter\",\"Value\":\"1HGCM82633A004352\"}", json);
            // No model was given, so FilterByModel is written as an empty string.
            Assert.Contains("\"FilterByClass\":\"PPA\",\"FilterByYear\":2020,\"FilterByMake\":\"HONDA\",\"FilterByModel\":\"\"", json);

            // Reading into the base array type yields the concrete subtypes, and the casts below
            // depend on that.
            LookupParameter[] read = JsonConvert.DeserializeObject<LookupParameter[]>(json);
            Assert.Equal("1HGCM82633A004352", (string)((VinLookupParameter)read[0]).Value);
            // The value reads back as a four-part tuple with the empty model last.
            Assert.Equal(Tuple.Create("PPA", 2020, "HONDA", ""), ((VehicleLookupParameter)read[1]).Value);
            Assert.Equal("Auto", read[2].ValueAs<string>());
            // A model year of 1899 is out of range and is refused at construction.
            Assert.Throws<ArgumentOutOfRangeException>(() => new VehicleLookupParameter("PPA", 1899));
        }

        [Fact]
        public void AnEndorsementReplysPolicyKeepsItsTermDates()
        {
            var reply = "{\"Value\":{\"BundleDocument\":{\"Payload\":{\"Products\":[{\"Product\":{\"EffectiveDate\":\"2026-06-01\",\"ExpirationDate\":\"2026-12-01\",\"OriginalEffectiveDate\":\"2025-12-01\"}}]}}}}";
            // The reply is passed as UTF-8 bytes, and Unwrap is expected to read the policy from
            // the first Products entry inside the bundle document's payload.
            var policy = new ViewEndorsementResponse(new ViewEndorsementRequest("bundle-1"), System.Text.Encoding.UTF8.GetBytes(reply), false, "").Unwrap<EndorsementPolicy>();
            // ExpirationDate in the reply maps to ExpireDate on the policy.
            Assert.Equal((new DateTime(2026, 6, 1), new DateTime(2026, 12, 1), new DateTime(2025, 12, 1)), (policy.EffectiveDate, policy.ExpireDate, policy.OriginalEffectiveDate));
        }

        [Fact]
        public void EndorsementPaymentCarriesOneDownPaymentOfTheAmountCharged()
        {
            // From turns the card request into the payment processor context that the asserts
            // below read.
            var card = EndorsementPaymentRequest.From(new ApplyCreditCardSavePaymentRequest
            {
                PolicyId = 7, QuoteNumber = 42, DocumentId = "bundle-1", CustomerPaySave = true,
                CreditCardPaymentInfo = new CreditCardPaymentInfo
                {
                    Amount = 125.50m, CreditCardExpDate = new DateTime(2030, 4, 1), UserId = 99, UserName = "jdoe",
                },
            }).PaymentProcessorContext;
            // The card expiration date is split into month and year strings, with no leading zero
            // on the month.
            Assert.Equal(("CreditCard", "bundle-1", 125.50m, "4", "2030"), (card.PaymentType, card.DocumentId, card.Amount, card.ExpirationMonth, card.ExpirationYear));
            Assert.True(card.IsCustomerPaySave && card.IsEcomm);
            // The whole charged amount becomes a single down payment for the given policy and
            // quote.
            Assert.Equal((7, 42, 125.50m), card.EndorsementDownpayments.Select(d => (d.PolicyId, d.QuoteNumber, d.DownpaymentAmount)).Single());
            // The user id is carried twice: once as a string and once as the numeric employee
            // number.
            Assert.Equal(("GrandCentral", "Insured", "99", 99), (card.LoginInformation.LoginProviderType, card.LoginInformation.LoginType, card.LoginInformation.UserId, card.LoginInformation.EmployeeNumber));

            var check = EndorsementPaymentRequest.From(new ApplyECheckPaymentRequest
            {
                PolicyId = 7, QuoteNumber = 42,
                ECheckPaymentInfo = new ECheckPaymentInfo { Amount = 80m, ECheckRoutingNum = "011000015", ECheckAccountNum = "123" },
            }).PaymentProcessorContext;
            // Unlike the card context, the e-check context has IsEcomm false.
            Assert.Equal(("ECheck", "011000015", "123", false), (check.PaymentType, check.ECheckRoutingNumber, check.ECheckAccountNumber, check.IsEcomm));
            Assert.Equal(80m, check.EndorsementDownpayments.Single().DownpaymentAmount);
        }
    }
}
