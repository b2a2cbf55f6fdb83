/*
 * Builds a payment receipt and asks the document API to render it as a PDF, returning the bytes in
 * a MemoryStream. The call goes straight to IGenerateDocumentApi, with no call wrapper and no
 * IsValidResponse check, so exceptions from it reach the caller.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents
{
    public class GenerateDocumentService : BaseService, IGenerateDocumentService
    {
        protected readonly IGenerateDocumentApi _generateDocumentApi;
        public GenerateDocumentService( IGenerateDocumentApi generateDocumentApi)
        {
            _generateDocumentApi = generateDocumentApi;
        }

        public async Task<ValueResponse<MemoryStream>> GenerateDocument(string Company,string ConfirmationNumber, decimal Amount, string Method, string LastFour)
        {
            // The receipt gets DateTime.Now as its date, one Total line with an empty first field,
            // and one Payment line for Method with the text "Account ending in: " plus LastFour,
            // both lines for Amount.
            var template = new ReceiptInfo();
            template.CompanyName = Company;
            template.Key = ConfirmationNumber;
            template.TransactionDate = DateTime.Now;
            template.Total.Add("", "Total", Amount);
            template.Payment.Add(Method, "Account ending in: " + LastFour, Amount);

            var request = new DocumentRequest();
            request.ContentType = "application/pdf";
            request.Wrap(template);

            var response = await _generateDocumentApi.GenerateDocumentRequestAsync(request);

            // The body is read into the stream before the status check, so on failure it is read
            // and then thrown away.
            var stream = new MemoryStream(await response.Content.ReadAsByteArrayAsync());
            // On failure, Messages comes from a generic failure response of a different type, and
            // Value is left unset.
            if (!response.IsSuccessStatusCode)
                return new ValueResponse<MemoryStream>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = GenericFailureResponse<ValueResponse<bool>>().Messages,
                };

            return new ValueResponse<MemoryStream>
            {
                Successful = response.IsSuccessStatusCode,
                Value = stream,
            };
        }

        public class PDFDocument
        {
            public bool Successful { get; set; }
            public string Message { get; set; }
            public MemoryStream ByteStream { get; set; }
        }
    }
}
