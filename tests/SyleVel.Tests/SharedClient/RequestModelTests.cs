/*
 * Checks the client request models on their own, with no services: the policy type that was looked
 * up decides which identity fields registration validates and sends, and the payment amount model
 * reports its errors per field.
 */
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class RequestModelTests
    {
        [Fact]
        public void TheLookedUpPolicyTypeDecidesWhichIdentityFieldsAreRequiredAndSent()
        {
            // A commercial policy type requires a business name in place of a last name.
            var commercial = new RegisterRequestModel { PolicyNumber = "CV00000001", PolicyType = PolicyTypeEnum.CV, BusinessName = " Acme Hauling ", ZipCode = "78753" };
            commercial.Validate();
            Assert.DoesNotContain(nameof(RegisterRequestModel.LastName), commercial.ValidationResults.Keys);
            var sent = commercial.ToBusinessEntity();
            // The business name is trimmed when sent, and the last name and birth date are left
            // null for this type.
            Assert.Equal(("Acme Hauling", "78753", null, null), (sent.BusinessName, sent.ZipCode, sent.LastName, sent.DOB));

            // A home policy with no identity fields is expected to fail on last name and birth
            // date, but not on business name.
            var home = new RegisterRequestModel { PolicyNumber = "HO00000001", PolicyType = PolicyTypeEnum.HO };
            home.Validate();
            Assert.Contains(nameof(RegisterRequestModel.LastName), home.ValidationResults.Keys);
            Assert.Contains(nameof(RegisterRequestModel.DateOfBirth), home.ValidationResults.Keys);
            Assert.DoesNotContain(nameof(RegisterRequestModel.BusinessName), home.ValidationResults.Keys);
        }

        [Fact]
        public void ValidateReturnsTheErrorsThePaymentPagesShowByField()
        {
            // With the Other type, a zero amount gives exactly one error, tied to the Amount
            // member.
            var other = new PaymentAmountModel { Type = PaymentAmountType.Other, Amount = 0 };
            var error = Assert.Single(other.Validate());
            Assert.Equal(new[] { nameof(PaymentAmountModel.Amount) }, error.MemberNames);
            Assert.False(string.IsNullOrEmpty(error.ErrorMessage));

            // With AmountDue the typed amount is not checked, so zero gives no errors.
            Assert.Empty(new PaymentAmountModel { Type = PaymentAmountType.AmountDue, Amount = 0 }.Validate());
        }
    }
}
