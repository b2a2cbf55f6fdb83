/*
 * Holds an e-signature status: whether one is required, its link and its notification state.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
public class ESignatureStatusModel
{
    public bool Required { get; set; }

    public string Url { get; set; }

    public EsigNotification Status { get; set; }
}
