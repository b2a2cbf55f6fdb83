/*
 * Declares generation of a document from Company, ConfirmationNumber, Amount, Method and LastFour
 * values; the document comes back as an in-memory stream inside a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents;

public interface IGenerateDocumentService
{
    Task<ValueResponse<MemoryStream>> GenerateDocument(string Company, string ConfirmationNumber, decimal Amount, string Method, string LastFour);
}
