namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents a response from attempting to change a vehicle's coverages.
    /// </summary>
    public class ModifyVehicleCoverageResponse: RestResponseObject<ModifyVehicleCoverageRequest>
    {
        /// <summary>
        /// Initializes a new instance of the ModifyVehicleCoverageResponse class.
        /// </summary>
        /// <param name="request">The request that has been sent.</param>
        public ModifyVehicleCoverageResponse(ModifyVehicleCoverageRequest request)
            : base(request)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ModifyVehicleCoverageResponse class.
        /// </summary>
        /// <param name="request">The request that has been sent.</param>
        /// <param name="data">The byte array containing the response from the service.</param>
        /// <param name="faulted">Indicates that the request did not result in a 
        /// successful status code.</param>
        /// <param name="reasonPhrase">The string indicating what went wrong with the
        /// request.</param>
        public ModifyVehicleCoverageResponse(ModifyVehicleCoverageRequest request, byte[] data, bool faulted, string? reasonPhrase)
            : base(request, data, faulted, reasonPhrase)
        {
        }
    }
}
