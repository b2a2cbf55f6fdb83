/*
 * An available-coverages lookup request that keeps vehicle category and type as named entries in
 * the inherited Parameters collection rather than in fields. Each property reads its entry by name
 * and replaces it on write.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.Enums;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    public class AvailableCoveragesLookupRequest : CommonLookupInfoRequest
    {
        public string VehicleCategory
        {
            get
            {
                // A missing entry reads as an empty string rather than null; VehicleType behaves
                // the same way.
                if (Parameters.TryGetValue("VehicleCategory", out LookupParameter param))
                {
                    return param.ValueAs<string>();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Removing the old entry before adding the new one replaces the value instead of
                // stacking a second VehicleCategory entry; VehicleType follows the same pattern.
                if (Parameters.TryGetValue("VehicleCategory", out LookupParameter param))
                {
                    Parameters.Remove(param);
                }
                param = new LookupParameter<string>("VehicleCategory", value);

                Parameters.Add(param);
            }
        }

        public string VehicleType
        {
            get
            {
                if (Parameters.TryGetValue("VehicleType", out LookupParameter param))
                {
                    return param.ValueAs<string>();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Parameters.TryGetValue("VehicleType", out LookupParameter param))
                {
                    Parameters.Remove(param);
                }
                param = new LookupParameter<string>("VehicleType", value);

                Parameters.Add(param);
            }
        }

        public AvailableCoveragesLookupRequest()
            :base()
        {
            // The base constructor has already created Parameters, so these setters can run; both
            // entries are then present, with empty values, in every new request, and OptionFlag is
            // fixed to AvailableCoverages.
            VehicleCategory = string.Empty;
            VehicleType = string.Empty;
            OptionFlag = CommonLookupOption.AvailableCoverages;
        }
  
    }
}
