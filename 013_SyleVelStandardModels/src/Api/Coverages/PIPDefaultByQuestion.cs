/*
 * Lists question conditions, starting empty, with the coverage option to default to and an
 * optional MapTo.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class PIPDefaultByQuestion
    {
        public List<QuestionConditions> QuestionConditions { get; set; } = new();
        public string DefaultingCoverageOption { get; set; }
        public int? MapTo { get; set; }
    }
}
