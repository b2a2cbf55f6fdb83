// Back-end stand-in for the app's REST API: the profile routes (IProfileApi's UserProfile
// routes): a driver's phone numbers and e-mail, marketing and outbound-call choices.
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ProfileRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/UserProfile/UpdateDriverPhoneNumber", (UpdateDriverPhoneNumberRequest request) =>
            Change(store, request.PolicyId, request.DriverNumber, (info, driver) =>
            {
                var phones = info.ContactInformation.PhoneNumbers ??= new();
                var phone = phones.FirstOrDefault(p => p.UnitId == request.DriverNumber && p.Priority == request.Priority);
                if (phone is null)
                    phones.Add(phone = new PhoneNumber { UnitId = request.DriverNumber, UnitTypeCode = "Driver", Priority = request.Priority });
                phone.Number = request.PhoneNumber;
                phone.Type = request.PhoneType.ToString();
                phone.AllowServiceTexts = request.ServiceTexts;
            }));
        app.MapPost("/UserProfile/RemoveDriverPhoneNumber", (RemoveDriverPhoneNumberRequest request) =>
            Change(store, request.PolicyId, request.DriverNumber, (info, driver) =>
                info.ContactInformation.PhoneNumbers?.RemoveAll(p => p.UnitId == request.DriverNumber && p.Priority == request.Priority)));
        app.MapPost("/UserProfile/UpdateDriverEmail", (UpdateDriverEmailRequest request) =>
            Change(store, request.PolicyId, request.DriverNumber, (info, driver) => driver.EmailAddress = new EmailAddress
            {
                Email = request.EmailAddress, EmailType = request.EmailType, Priority = request.Priority, UnitId = request.DriverNumber, UnitType = "Driver", IsActive = true
            }));
        app.MapPost("/UserProfile/RemoveDriverEmail", (RemoveDriverEmailRequest request) =>
            Change(store, request.PolicyId, request.DriverNumber, (info, driver) => driver.EmailAddress = null));
        app.MapPost("/UserProfile/UpdateMarketingOptOutIn", (UpdateMarketingOptInOutRequest request) =>
            Change(store, request.PolicyId, null, (info, _) => (info.SubData ??= new()).MarketingOptOut = request.MarketingOptOut));
        app.MapPost("/UserProfile/UpdateOutBoundOptOutIn", (UpdateOutboundOptInOutRequest request) =>
            Change(store, request.PolicyId, null, (info, _) => (info.SubData ??= new()).OutBoundCallsOptIn = request.OutboundCallsOptIn));
    }

    /// <summary>Applies the change to the policy (and the driver, when one is named), read back by the next policy load.</summary>
    private static UserProfileResponse Change(Store store, int policyId, int? driverNumber, System.Action<PolicyInfo, Driver> change)
    {
        var info = store.Policy(policyId)?.PolicyInfo;
        if (info is null)
            return Fail<UserProfileResponse>(PolicyRoutes.PolicyNotFound);
        var driver = info.Drivers?.FirstOrDefault(d => d.DriverNumber == driverNumber);
        if (driverNumber is not null && driver is null)
            return Fail<UserProfileResponse>("Driver not found.");
        change(info, driver);
        return Ok(new UserProfileResponse());
    }
}
