/*
 * Holds one roadside question's fields: an id, service types and a description, a sort order, the
 * question and answer text, a key, a limit, a dependency id and answer, and a string of answers.
 * All of them are plain auto-properties without change tracking.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance
{
    public class RoadsideQuestion
    {


		#region Properties

		public int QuestionId { get; set; }

		public string PrimaryServiceType { get; set; }
		
		public string ServiceType { get; set; }
		
		public string ServiceDescription { get; set; }
		
		public int SortOrder { get; set; }
		
		public string Question { get; set; }
		
		public string AnswerDescription { get; set; }
		
		public string Key { get; set; }
		
		public int MaxLimit { get; set; }

		public int QuestionIdDependency { get; set; }
		
		public string AnswerDependency { get; set; }
		
		public string HappyPathAnswers { get; set; }
		#endregion Properties
	
	}
}
