using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Properties have private setters, so values are filled only by deserialization or code inside
    /// the class.
    /// </summary>
    public class EndorsementPolicy
    {
        /// <summary>
        /// An external prefix assigned policy number.
        /// </summary>
        public string PolicyNumber { get; private set; }

        /// <summary>
        /// An external id assigned with the endorsement in process.
        /// </summary>
        public int PolicyId { get; private set; }

        /// <summary>
        /// An external id assigned to the quote converted into this endorsement.
        /// </summary>
        public int QuoteNumber { get; private set; }

        /// <summary>
        /// External firm (agency, agent) id assigned to this endorsement.
        /// </summary>
        public int FirmId { get; private set; }

        /// <summary>
        /// Date that the system rating of this endorsement occurred.
        /// </summary>
        public DateTime RatingDate { get; private set; }

        /// <summary>
        /// State abbreviation. (e.g. VA)
        /// </summary>
        public string StateAbbreviation { get; private set; }

        /// <summary>
        /// Product identifier, most often the product name (e.g. Gabber).
        /// </summary>
        public string ProductCode { get; private set; }

        /// <summary>
        /// Product version identifier of the product used when rating this endorsement. (e.g. 1.0.0)
        /// </summary>
        public string ProductVersion { get; private set; }

        /// <summary>
        /// External customer group integral identifier.
        /// </summary>
        public string CustomerGroup { get; private set; }

        /// <summary>
        /// Collection of drivers.
        /// </summary>
        public EndorsementDriverCollection Drivers { get; private set; }

        /// <summary>
        /// Collection of vehicles.
        /// </summary>
        public EndorsementVehicleCollection Vehicles { get; private set; }

        /// <summary>
        /// Both collections start empty rather than null, so callers can enumerate them without a
        /// null check even when the source had no drivers or vehicles.
        /// </summary>
        public EndorsementPolicy()
        {
            Drivers = new EndorsementDriverCollection();
            Vehicles = new EndorsementVehicleCollection();
        }
    }

}
