/*
 * Describes the user sent with endorsement calls. The constructor supplies default provider and
 * login type values.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;
using System;

[JsonObject(MemberSerialization.OptIn)]
public class EndorsementUser
{
	[JsonProperty( "UserId" )]
	public string Id { get; set; }
	[JsonProperty( "UserName" )]
	public string Name { get; set; }
	[JsonProperty( "LoginProviderType" )]
	public string Provider { get; set; }
	[JsonProperty( "EmployeeNumber" )]
	[Obsolete( "Employee Number is being depcrecated in favor of User Id." )]
	private int? Number
	{
		get
		{
			// EmployeeNumber is derived from Id. An Id of "1234" serializes as 1234, while a
			// non-numeric Id such as "abc" gives null.
			if( int.TryParse( Id, out var result ) )
			{
				return result;
			}

			return null;
		}
	}
	[JsonProperty]
	public string LoginType { get; set; }

	public EndorsementUser() : base()
	{
		Provider = "GrandCentral";
		LoginType = "Insured";
	}
}
