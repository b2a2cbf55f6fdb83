using SyleVel.LorsaRio.Shared.Client.Core.Models;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Renders a document from a template on the server; the reply body is the document itself.
/// </summary>
public interface IGenerateDocumentApi
{
    [Post("/GenerateDocument/GenerateDocument")]
    Task<HttpResponseMessage> GenerateDocumentRequestAsync(DocumentRequest request);
}
