namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Operation names of a JSON patch document (RFC 6902), as PatchDocument.Operation carries them.
    /// </summary>
    public static class PatchOperation
    {
        public const string Replace = "replace";
    }
}
