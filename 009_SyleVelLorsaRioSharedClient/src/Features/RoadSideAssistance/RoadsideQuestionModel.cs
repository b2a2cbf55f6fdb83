/*
 * Holds one roadside question as the client sees it, built by copying all twelve fields of the
 * business entity one to one. RoadSideService.GetRoadsideQuestions maps each question in its
 * response list through FromBusinessEntity.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance
{
    public class RoadsideQuestionModel : IFromBusinessEntity<RoadsideQuestion, RoadsideQuestionModel>
    {
        public int QuestionId { get; set; }
        public string ServiceType { get; set; }
        public string ServiceDescription { get; set; }
        /// <summary>
        /// SortOrder is copied as given; nothing here orders questions by it.
        /// </summary>
        public int SortOrder { get; set; }
        public string Question { get; set; }
        public string AnswerDescription { get; set; }
        public string Key { get;set; }
        public int MaxLimit { get; set; }
        /// <summary>
        /// QuestionIdDependency and AnswerDependency are carried over as plain values; no link
        /// between questions is resolved or checked in this model.
        /// </summary>
        public int QuestionIdDependency { get; set; }
        public string AnswerDependency { get; set; }
        public string HappyPathAnswers { get; set; }
        public string PrimaryServiceType { get; set; }

        public static RoadsideQuestionModel FromBusinessEntity(RoadsideQuestion roadsideQuestionResponse)
        {
            // Every property is assigned, so no field keeps its default, and a null argument
            // throws on the first read.
            return new RoadsideQuestionModel
            {
                QuestionId = roadsideQuestionResponse.QuestionId,
                ServiceType = roadsideQuestionResponse.ServiceType,
                ServiceDescription = roadsideQuestionResponse.ServiceDescription,
                SortOrder = roadsideQuestionResponse.SortOrder,
                Question = roadsideQuestionResponse.Question,
                AnswerDescription = roadsideQuestionResponse.AnswerDescription,
                Key = roadsideQuestionResponse.Key,
                MaxLimit = roadsideQuestionResponse.MaxLimit,
                QuestionIdDependency = roadsideQuestionResponse.QuestionIdDependency,
                AnswerDependency = roadsideQuestionResponse.AnswerDependency,
                HappyPathAnswers = roadsideQuestionResponse.HappyPathAnswers,
                PrimaryServiceType = roadsideQuestionResponse.PrimaryServiceType
            };
        }
    }
}
