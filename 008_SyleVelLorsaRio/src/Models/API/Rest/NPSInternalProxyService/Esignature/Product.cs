/*
 * Product codes in the e-signature models, with Uninitialized as the zero default.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature
{
    public enum Product
    {
        Uninitialized,
        PPA,
        MC,
        CV
    }
}
