/*
 * Builds one claim from an XML element and derives the claim's status, its earliest loss date, and
 * the first description, vehicle and driver from its exposures. The XML constructor first chains
 * to the parameterless one, so Exposures is a non-null collection even when the element is null.
 * The derived properties recompute from that collection on each read and keep no state.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using SyleVel.LorsaRio.Models.Extensions;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    public class Claim : Root
    {
        const string s_Open = "Open";
        const string s_Closed = "Closed";
        const string s_ReOpend = "Re-Opened";

        #region Constructor

        public Claim()
        {
            Exposures = new ExposureCollection();
        }

        public Claim(XElement xml): this()
        {
            // A null element leaves ClaimNumber null and keeps the empty collection from the
            // parameterless constructor.
            if (xml != null)
            {
                ClaimNumber = xml.Elements("ClaimNumber").FirstValue();
                Exposures = new ExposureCollection(xml.Elements("Exposure"));
            }
        }

        #endregion

        #region Properties

        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public ExposureCollection Exposures { get; private set; }

        public string ComputedStatus
        {
            get
            {
                // Any open exposure makes the claim Open. Otherwise, all exposures closed (which
                // includes an empty collection) gives Closed, and any other mix, such as closed
                // plus pending, gives Re-Opened.
                if (Exposures.Any(exp => string.Equals(exp.Status, s_Open, StringComparison.OrdinalIgnoreCase)))
                {
                    return s_Open;
                }
                else if (Exposures.All(exp => string.Equals(exp.Status, s_Closed, StringComparison.OrdinalIgnoreCase)))
                {
                    return s_Closed;
                }
                else
                {
                    return s_ReOpend;
                }
            }
        }

        public DateTime? FirstLossDate
        {
            get
            {
                // Sorting puts null dates first, so the filter drops them and the result is the
                // earliest date, or null when no exposure has one.
                return (from exp in Exposures.OrderBy(exp => exp.LossDate) where exp.LossDate.HasValue select exp.LossDate).FirstOrDefault();
            }
        }

        public string FirstLossDescription
        {
            get
            {
                // Takes collection order, not date order, so this can come from a different
                // exposure than FirstLossDate.
                return (from exp in Exposures where !string.IsNullOrWhiteSpace(exp.Description) select exp.Description).FirstOrDefault();
            }
        }

        public string FirstLossVehicle
        {
            get
            {
                return (from exp in Exposures where exp.Vehicle != null && !string.IsNullOrWhiteSpace(exp.Vehicle.FullName) select exp.Vehicle.FullName).FirstOrDefault();
            }
        }

        public string FirstLossDriver
        {
            get
            {
                return (from exp in Exposures where exp.Operator != null && !string.IsNullOrWhiteSpace(exp.Operator.FullName) select exp.Operator.FullName).FirstOrDefault();
            }
        }
        #endregion
    }
}
