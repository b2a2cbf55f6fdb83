using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces;

/// <summary>
/// Files the app keeps under ExternalFilePath (ID cards, receipts, policy documents) and opens
/// with the device. FileService supplies the platform parts; the rest is shared here.
/// </summary>
public interface IFileService
{
    string ExternalFilePath { get; }

    Task<PermissionStatus> CheckPermissions<TPermission>() where TPermission : Permissions.BasePermission, new();

    Task<string> WriteExternalFile(string filename, byte[] data, bool overwrite = false);

    Task<string> WritePdfFile(string filename, int width, int height, List<(string, float, float, int)> strings);

    /// <summary>
    /// Writes data to path and returns the path; an existing file is kept unless overwrite is set.
    /// </summary>
    async Task<string> WriteFile(string path, byte[] data, bool overwrite = false)
    {
        if (overwrite || !File.Exists(path))
        {
            await File.WriteAllBytesAsync(path, data);
        }
        return path;
    }

    Task<bool> FileExists(string path) => Task.FromResult(File.Exists(path));

    Task OpenFile(string path) => Launcher.Default.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));

    /// <summary>
    /// Downloads the policy document (a contract or a summary document), keeps its PDF in the
    /// document and in a file, and returns the file's path; empty when nothing came back.
    /// </summary>
    async Task<string> SetPolicyDocPdfValue(PolicyDocumentModel document, bool isContractDoc, IPolicy policy)
    {
        var documents = App.Services.GetService<IDocumentsService>();
        var response = isContractDoc
            ? await documents.DownloadPolicyContractAsync(policy, document.LibraryIndex)
            : await documents.DownloadPolicySummaryDocumentAsync(policy, document.LibraryIndex);
        if (string.IsNullOrEmpty(response?.Value))
        {
            return string.Empty;
        }

        document.Data = response.Value;
        return await WriteExternalFile(PolicyDocumentFileName(document, isContractDoc), Convert.FromBase64String(document.Data), true);
    }

    /// <summary>
    /// Opens the saved PDF of the document, writing it first from the document's data when no file holds it.
    /// </summary>
    async Task SaveAndOpenPolicyDocument(PolicyDocumentModel document, bool isContractDoc)
    {
        var path = ExternalFilePath + PolicyDocumentFileName(document, isContractDoc);
        if (!await FileExists(path) && !string.IsNullOrEmpty(document.Data))
        {
            await WriteFile(path, Convert.FromBase64String(document.Data), true);
        }
        await OpenFile(path);
    }

    static string PolicyDocumentFileName(PolicyDocumentModel document, bool isContractDoc)
        => $"{(isContractDoc ? "Contract" : "Document")}_{document.LibraryIndex}.pdf";
}
