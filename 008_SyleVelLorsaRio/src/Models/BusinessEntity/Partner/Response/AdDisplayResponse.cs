/*
 * Returns ad display results as a success flag, the ads collection and messages; Messages starts
 * empty and Content starts null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Response
{
    public class AdDisplayResponse : IBaseResponse
    {
        public bool Successful { get; set; }
        public AdDisplayCollection Content { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }
}
