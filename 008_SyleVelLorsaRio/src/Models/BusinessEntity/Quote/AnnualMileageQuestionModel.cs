/*
 * Holds one mileage question name and its answer as plain strings; the two setters only assign,
 * with no checks or trimming.
 */
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{

    public class AnnualMileageQuestionModel
    {
        public string QuestionName { get; set; }
        public string Answer { get; set; }
        public void SetAnswer(string answer)
        {
            Answer = answer;
        }
        public void SetQuestion(string questionName)
        {
            QuestionName = questionName;
        }
    }
}
