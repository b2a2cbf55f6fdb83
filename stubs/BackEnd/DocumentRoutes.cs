// Back-end stand-in for the app's REST API: the files that the document and id-card routes serve
// (the insurer's document store is not rebuilt: each file is a one-page PDF written here from the
// record's data, a line of text each), and the document calls that the app itself does not make.
// - GenerateDocument (IGenerateDocumentApi) renders its one template, ReceiptInfo, as a one-page
//   PDF of the receipt's lines; another template is a bad request, another content type is not
//   served, and a receipt without its confirmation number is a bad request.
// - A household policy's summary document (IHouseholdApi, the documents service for site "HO"):
//   the store's document of that library index; a policy of another site has none there.
// - The automatic-payment welcome letter (IHouseholdApi): a print job kept in the store, for a
//   policy enrolled in automatic payments.
// - Paperless for a life policy (IPaperlessApi's ILife enrollment): as go paperless, for a policy
//   whose product is a life product.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class DocumentRoutes
{
    /// <summary>The client's DocumentRequest with its ReceiptInfo.</summary>
    public class DocumentRequest
    {
        public string ContentType { get; set; }
        public string TemplateName { get; set; }
        public Receipt Data { get; set; }
    }

    public class Receipt
    {
        public string CompanyName { get; set; }
        public string Key { get; set; }
        public DateTime TransactionDate { get; set; }
        public List<ReceiptLine> Total { get; set; } = new();
        public List<ReceiptLine> Payment { get; set; } = new();
    }

    public class ReceiptLine
    {
        public string Type { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
    }

    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/GenerateDocument/GenerateDocument", (DocumentRequest request) => Generate(request));
        app.MapPost("/Household/DownloadPolicySummaryDocument", (GetPolicySummaryDocsRequest request, string libraryIndex) =>
            store.Policy(request.PolicyID)?.PolicyInfo.CoreDetails.SiteName == "HO" ? ServiceRoutes.Document(store, request, libraryIndex) : Results.Text(""));
        app.MapPost("/Household/CreateWelcomeLetterJobId", (WelcomeLetterJobIdRequest request) => WelcomeLetter(store, request));
        app.MapPost("/Paperless/EnrollILifeGoPaperless", (EnrollGoPaperlessRequest request) =>
            store.Policy(request.PolicyId) is { } policy && !policy.PolicyInfo.CoreDetails.Product.Contains("Life", StringComparison.OrdinalIgnoreCase)
                ? Fail<EnrollGoPaperlessResponse>("The policy is not a life policy.")
                : ServiceRoutes.Paperless<EnrollGoPaperlessResponse>(store.Policy(request.PolicyId)));
    }

    private static IResult Generate(DocumentRequest request)
    {
        if (request.TemplateName != "ReceiptInfo" || request.Data is null)
            return Results.BadRequest($"Unknown template {request.TemplateName}.");
        if (request.ContentType != "application/pdf")
            return Results.StatusCode(StatusCodes.Status415UnsupportedMediaType);
        var receipt = request.Data;
        if (string.IsNullOrWhiteSpace(receipt.Key))
            return Results.BadRequest("A receipt needs its confirmation number.");
        var lines = new List<string>
        {
            receipt.CompanyName, $"Confirmation number {receipt.Key}", receipt.TransactionDate.ToString("MM/dd/yyyy h:mm tt", CultureInfo.InvariantCulture)
        };
        lines.AddRange(receipt.Payment.Select(l => $"{l.Type} {l.Description} {l.Amount.ToString("C", CultureInfo.GetCultureInfo("en-US"))}"));
        lines.AddRange(receipt.Total.Select(l => $"{l.Description} {l.Amount.ToString("C", CultureInfo.GetCultureInfo("en-US"))}"));
        return Results.File(Pdf(lines), "application/pdf");
    }

    /// <summary>A letter-size page with the lines top down in 12-point Helvetica.</summary>
    public static byte[] Pdf(IEnumerable<string> lines)
    {
        var text = new StringBuilder("BT /F1 12 Tf 72 720 Td 16 TL\n");
        foreach (var line in lines)
            text.Append('(').Append((line ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
        text.Append("ET\n");
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            $"<< /Length {Encoding.Latin1.GetByteCount(text.ToString())} >>\nstream\n{text}endstream",
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Length; i++)
        {
            offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
            pdf.Append(CultureInfo.InvariantCulture, $"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
        pdf.Append(CultureInfo.InvariantCulture, $"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        pdf.Append(string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n")));
        pdf.Append(CultureInfo.InvariantCulture, $"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }

    private static WelcomeLetterJobIdResponse WelcomeLetter(Store store, WelcomeLetterJobIdRequest request)
    {
        var policy = store.Policy(request.PolicyId);
        if (policy is null)
            return Fail<WelcomeLetterJobIdResponse>(PolicyRoutes.PolicyNotFound);
        if (policy.PolicyInfo.SubData?.IsEnrolledInAutoPay != true)
            return Fail<WelcomeLetterJobIdResponse>("The policy is not enrolled in automatic payments.");
        var jobId = Guid.NewGuid();
        store.WelcomeLetterJobs[jobId] = request;
        return Ok(new WelcomeLetterJobIdResponse { JobCreated = true, JobId = jobId.ToString() });
    }
}
