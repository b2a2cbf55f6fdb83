/*
 * Response listing model names, with a success flag.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVModelsCompoundTypeApiResponse
    {
        public List<string> Models { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
