/*
 * Wraps the reply to an UnderwritingQuestionsRequest, whose unwrap starts at "$.Value" and uses a
 * private AutoMapper profile for EndorsementUnderwriting and UnderwritingQuestion objects. Two
 * type converters turn a dictionary of question lists into an UnderwritingQuestionsDictionary: one
 * takes lists of UnderwritingQuestion objects and the other takes lists of raw JObjects.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingQuestionsResponse : RestResponseObject<UnderwritingQuestionsRequest>
	{
		private class AutoMapperProfile : Profile
		{
			public AutoMapperProfile()
			{
				CreateMap<JObject, EndorsementUnderwriting>()
				.ForMember(destination => destination.Questions, source => source.MapExplicitly());

				CreateMap<JObject, UnderwritingQuestion>()
				.ForMember(destination => destination.UnitNumber, source => source.MapFrom(source => source[Schema.IdKey]))
				.ForMember(destination => destination.Name, source => source.MapExplicitly());
			}
		}

		/// <summary>
		/// Reuses the destination if AutoMapper supplies one; each list becomes a new
		/// UnderwritingQuestionCollection under the same key, and a key already in the destination
		/// makes Add throw.
		/// </summary>
		private class GenericDictionaryToQuestionsDictionaryConverter : AutoMapper.ITypeConverter<Dictionary<string, List<UnderwritingQuestion>>, UnderwritingQuestionsDictionary>
		{
			public UnderwritingQuestionsDictionary Convert(Dictionary<string, List<UnderwritingQuestion>> source, UnderwritingQuestionsDictionary destination, ResolutionContext context)
			{
				destination = destination ?? new UnderwritingQuestionsDictionary();

				foreach (var entry in source)
				{
					destination.Add(entry.Key, new UnderwritingQuestionCollection(entry.Value));
				}

				return destination;
			}
		}

		private class JObjectDictionaryTypeConverter : AutoMapper.ITypeConverter<Dictionary<string, List<JObject>>, UnderwritingQuestionsDictionary>
		{
			public UnderwritingQuestionsDictionary Convert(Dictionary<string, List<JObject>> source, UnderwritingQuestionsDictionary destination, ResolutionContext context)
			{
				destination = destination ?? new UnderwritingQuestionsDictionary();

				// Each JObject is deserialized by Json.NET, so its QuestionName, UnitId and
				// AnswerText fields fill Name, UnitNumber and Answer; for example
				// {"UnitId":2,"QuestionName":"A"} gives a question with UnitNumber 2 and Name "A".
				foreach (var entry in source.ToDictionary(entry => entry.Key, entry => entry.Value.Select(item => item.ToObject<UnderwritingQuestion>()).ToList()))
				{
					destination.Add(entry.Key, new UnderwritingQuestionCollection(entry.Value));
				}

				return destination;
			}
		}

		private static class Schema
		{
			public static string StartPath = "$.Value";
			/// <summary>
			/// Differs from the answers reply, which reads its questions under
			/// "UnansweredQuestions".
			/// </summary>
			public static string QuestionsKey = "Questions";
			public static string IdKey = "UnitId";
			public static string NameKey = "Name";
		}

		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			configuration.StartPath = Schema.StartPath;
			configuration.Mapper.AddProfile(new AutoMapperProfile());
		}

		public UnderwritingQuestionsResponse(UnderwritingQuestionsRequest request)
		: base(request)
		{ }

		public UnderwritingQuestionsResponse(UnderwritingQuestionsRequest request, byte[] buffer, bool faulted, string reasonPhrase)
		: base(request, buffer, faulted, reasonPhrase)
		{ }
	}
}
