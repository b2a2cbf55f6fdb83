/*
 * Holds a model scoring result: the model name, the predicted class, per-class probabilities, a
 * score, and optional ranking and hold-out values, along with the shared success flag and
 * messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Response
{
    public class ScoreResponse : IBaseResponse
    {
        public string ModelName { get; set; }
        public int Prediction { get; set; }
        public IList<double> Probabilities { get; set; } = new List<double>();
        public double Score { get; set; }
        /// <summary>
        /// Ranking and HoldOut are nullable, so an absent value stays distinct from 0 or false.
        /// </summary>
        public int? Ranking { get; set; }
        public bool? HoldOut { get; set; }
        public bool Successful { get; set; }
        public List<string> Messages { get; set; } = new List<string>();

    }
}
