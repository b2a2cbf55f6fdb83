// Back-end stand-in for the app's REST API: the household routes (IHouseholdApi) over the store: a
// household policy's summary documents, its structures billed to the mortgage company, the notice of
// mail that came back undeliverable (kept until the mailing address changes) and the actions taken
// on it, contact-information changes and going paperless.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Household;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
using static BackEnd.BackEndServer;
using PhoneNumber = SyleVel.LorsaRio.Models.BusinessEntity.Policy.PhoneNumber;
using MailingAddress = SyleVel.LorsaRio.Models.BusinessEntity.Policy.MailingAddress;

namespace BackEnd;

public static class HouseholdRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Form type 1 lists the summary documents (all but the contracts); any other form type the contracts.
        app.MapPost("/Household/GetPolicySummaryDocs", (int formType, GetPolicySummaryDocsRequest request) => store.Policy(request.PolicyID) is { } policy
            ? Ok(new GetPolicySummaryDocsResponse { PolicyDocsInfo = policy.Documents.Where(d => (d.FileType == "Contract") != (formType == 1)).ToList() })
            : Fail<GetPolicySummaryDocsResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Household/GetStructuresWithMortgageeBill", (StructuresWithMortgageeBillRequest request) => store.Policy(request.PolicyId) is { } policy
            ? Ok(new StructuresWithMortgageeBillResponse { StructuresWithMortgageeBill = policy.MortgageeBills })
            : Fail<StructuresWithMortgageeBillResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Household/UndeliverableMailNotification", (UndeliverableMailRequest request) => UndeliverableMail(store, request));
        app.MapPost("/Household/UndeliverableMailNotificationUpdate", (UndeliverableMailRequest request) => ActionTaken(store, request));
        app.MapPost("/Household/UpdateContactInfo", (UpdateContactInfoRequest request) => UpdateContactInfo(store, request));
        app.MapPost("/Household/EnrollGoPaperless", (EnrollGoPaperlessRequest request) => Enroll(store.Policy(request.PolicyId), request));
        app.MapPost("/Household/ConfirmGoPaperless", (ConfirmGoPaperlessRequest request) =>
        {
            if (store.Policy(request.PolicyId)?.PolicyInfo.SubData is not { IsGoPaperlessConsentPending: true } subData)
                return Fail<ConfirmGoPaperlessResponse>("No paperless enrollment of this policy waits for a confirmation.");
            subData.IsGoPaperlessConsentPending = false;
            return Ok(new ConfirmGoPaperlessResponse());
        });
    }

    /// <summary>
    /// The notice of the policy (number and suffix), if mail came back; each lookup is kept with its
    /// correlation id.
    /// </summary>
    private static object UndeliverableMail(Store store, UndeliverableMailRequest request)
    {
        var policy = store.Terms(request.PolicyNumber).FirstOrDefault(p => p.PolicyInfo.CoreDetails.PolicySuffix == request.PolicySuffix);
        if (policy is null)
            return Fail<UndeliverableMailNotificationResponse>(PolicyRoutes.PolicyNotFound);
        var contact = policy.PolicyInfo.ContactInformation;
        var notice = policy.UndeliverableMail;
        var correlationId = Guid.NewGuid().ToString("N");
        notice?.Calls.Add(correlationId);
        return new
        {
            Successful = true, Messages = new List<string>(), HasUndeliverableMailNotification = notice is not null,
            notice?.NamedAddressee, NamedInsured = $"{contact.FirstName} {contact.LastName}", CorrelationId = correlationId
        };
    }

    /// <summary>The action taken on the policy's notice, kept with its correlation id.</summary>
    private static UpdateActionTakenResponse ActionTaken(Store store, UndeliverableMailRequest request)
    {
        var notice = store.Terms(request.PolicyNumber).FirstOrDefault(p => p.PolicyInfo.CoreDetails.PolicySuffix == request.PolicySuffix)?.UndeliverableMail;
        if (notice is null)
            return Fail<UpdateActionTakenResponse>("No undeliverable-mail notice of this policy waits for an action.");
        var correlationId = Guid.NewGuid().ToString("N");
        notice.Actions.Add(correlationId);
        return Ok(new UpdateActionTakenResponse { CorrelationId = correlationId });
    }

    /// <summary>
    /// E-mail, the policy's phone numbers, the mailing address and the e-mail choices, read back by the
    /// next policy load. A new mailing address ends the undeliverable-mail notice.
    /// </summary>
    private static PolicyResponse UpdateContactInfo(Store store, UpdateContactInfoRequest request)
    {
        var policy = store.Policy(request.PolicyId);
        if (policy is null)
            return Fail<PolicyResponse>(PolicyRoutes.PolicyNotFound);
        var given = request.ContactInformation ?? new SyleVel.LorsaRio.Models.BusinessEntity.Household.ContactInformation();
        if (!string.IsNullOrWhiteSpace(given.EmailAddress) && !given.EmailAddress.Contains('@'))
            return Fail<PolicyResponse>("Enter a valid e-mail address.");
        var mailing = request.MailingAddress;
        if (mailing is not null && new[] { mailing.Address1, mailing.City, mailing.State, mailing.Zip }.Any(string.IsNullOrWhiteSpace))
            return Fail<PolicyResponse>("A mailing address needs a street, city, state and ZIP code.");
        var info = policy.PolicyInfo;
        var contact = info.ContactInformation;
        if (!string.IsNullOrWhiteSpace(given.EmailAddress))
            contact.EmailAddress = given.EmailAddress.Trim();
        if (given.PhoneNumbers is not null)
        {
            (contact.PhoneNumbers ??= new()).RemoveAll(p => p.UnitTypeCode is null or "Policy");
            contact.PhoneNumbers.AddRange(given.PhoneNumbers.Select(p => new PhoneNumber
            {
                Number = p.AreaCode + p.Prefix + p.LineNumber, Type = p.Type, Priority = p.Priority, UnitTypeCode = "Policy",
                AllowServiceCalls = p.AllowServiceCalls, AllowServiceTexts = p.AllowServiceTexts
            }));
        }
        if (mailing is not null)
        {
            if (contact.MailingAddress?.Address != mailing.Address1 || contact.MailingAddress?.ZipCode != mailing.Zip)
                policy.UndeliverableMail = null;
            contact.MailingAddress = new MailingAddress
            {
                Address = mailing.Address1, SecondaryAddress = mailing.Address2, City = mailing.City, State = mailing.State, ZipCode = mailing.Zip,
                ZipExtension = mailing.ZipExtension, Country = mailing.Country, ExpirationDate = mailing.ExpirationDate
            };
        }
        var subData = info.SubData ??= new();
        subData.MarketingOptOut = !given.AllowMarketingEmails;
        subData.EmailOptIn = given.AllowTransactionalEmails ? "Y" : "N";
        return Ok(new PolicyResponse { PolicyInfo = info, AccountHolderId = policy.AccountHolderId, AssociatedPolicies = new() });
    }

    /// <summary>Documents by e-mail (to the address given, if one is), waiting for the insured's confirmation.</summary>
    private static EnrollGoPaperlessResponse Enroll(PolicyRecord policy, EnrollGoPaperlessRequest request)
    {
        if (policy is null)
            return Fail<EnrollGoPaperlessResponse>(PolicyRoutes.PolicyNotFound);
        if (!request.IsGoPaperlessSelected)
            return Fail<EnrollGoPaperlessResponse>("Choose go paperless to enroll.");
        if (!string.IsNullOrWhiteSpace(request.InsEmail))
            policy.PolicyInfo.ContactInformation.EmailAddress = request.InsEmail.Trim();
        var subData = policy.PolicyInfo.SubData ??= new();
        (subData.DocumentDeliveryMethod, subData.IsEligibleForEnrollGopaperless, subData.IsGoPaperlessConsentPending) = ("Email", false, true);
        policy.Notifications.RemoveAll(n => n.Type == SyleVel.LorsaRio.Models.Enums.NotificationTypeEnum.Paperless);
        return Ok(new EnrollGoPaperlessResponse());
    }
}

/// <summary>Mail to the insured that came back: to whom it was addressed, where, the calls that read the notice and the actions taken on it.</summary>
public class UndeliverableMail
{
    public string NamedAddressee { get; set; }
    public string ReturnedTo { get; set; }
    public List<string> Calls { get; set; } = new();
    public List<string> Actions { get; set; } = new();
}
