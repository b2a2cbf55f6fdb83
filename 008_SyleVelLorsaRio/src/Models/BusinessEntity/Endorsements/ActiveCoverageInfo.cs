/*
 * Carries one active coverage line: its name and category, its limit and level as text, a unit
 * number, and cost and premium amounts.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    public class ActiveCoverageInfo
    {
        #region Public properties

        /// <summary>
        /// Key can only be assigned inside this class; outside code can only read it.
        /// </summary>
        public string Key { get; private set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Limit { get; set; }
        public string Level { get; set; }
        public string Status { get; set; }
        public int UnitNumber { get; set; }
        public decimal Cost { get; set; }
        public decimal Premium { get; set; }

        #endregion Public properties
    }
}
