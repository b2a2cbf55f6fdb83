/*
 * Holds one driver incident: its key, the created, convicted and reported dates, its points and
 * attribute flags; every setter is private, so outside code can only read them.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    public class DriverIncidentInfo
    {
        #region Public properties

        public string Key { get; private set; }
        public DateTime Created { get; private set; }
        public DateTime Convicted { get; private set; }
        public int Points { get; private set; }
        public DateTime Reported { get; private set; }
        public VehicleAttributesFlag Attributes { get; private set; }

        #endregion Public properties
    }
}
