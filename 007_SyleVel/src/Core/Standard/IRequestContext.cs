namespace SyleVel.Standard.Core
{
    /// <summary>
    /// Who and what a request to the standard services is made for; carried as Context by the
    /// coverage requests of the standard models.
    /// </summary>
    public interface IRequestContext
    {
    }
}
