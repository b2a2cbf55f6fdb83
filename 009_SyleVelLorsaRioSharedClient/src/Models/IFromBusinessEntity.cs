namespace SyleVel.LorsaRio.Shared.Client.Models
{
    /// <summary>
    /// This interface provides a mechanism to control the model handling. 
    /// Anything implementing this interface will perform any model updates at the model level.
    /// TFrom is the type of BusinessEntity being passed in
    /// </summary>
    public interface IFromBusinessEntity<TFrom, TTo>
    {
    }
}
