using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class RequestModelTests
    {
        [Fact]
        public void TheLookedUpPolicyTypeDecidesWhichIdentityFieldsAreRequiredAndSent()
        {
            var commercial = new RegisterRequestModel { PolicyNumber = "CV00000001", PolicyType = PolicyTypeEnum.CV, BusinessName = " Acme Hauling ", ZipCode = "78753" };
            commercial.Validate();
            Assert.DoesNotContain(nameof(RegisterRequestModel.LastName), commercial.ValidationResults.Keys);
            var sent = commercial.ToBusinessEntity();
            Assert.Equal(("Acme Hauling", "78753", null, null), (sent.BusinessName, sent.ZipCode, sent.LastName, sent.DOB));

            var home = new RegisterRequestModel { PolicyNumber = "HO00000001", PolicyType = PolicyTypeEnum.HO };
            home.Validate();
            Assert.Contains(nameof(RegisterRequestModel.LastName), home.ValidationResults.Keys);
            Assert.Contains(nameof(RegisterRequestModel.DateOfBirth), home.ValidationResults.Keys);
            Assert.DoesNotContain(nameof(RegisterRequestModel.BusinessName), home.ValidationResults.Keys);
        }
    }
}
