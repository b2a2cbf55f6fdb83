/*
 * Holds underwriting questions grouped under string keys and serialized as Answers. The
 * constructor makes Questions start as an empty dictionary rather than null.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization.OptIn)]
public class EndorsementUnderwriting
{
	[JsonProperty( "Answers" )]
	public Dictionary<string, IList<UnderwritingQuestion>> Questions { get; private set; }

	public EndorsementUnderwriting() : base()
	{
		Questions = new Dictionary<string, IList<UnderwritingQuestion>>();
	}
}
