/*
 * Request for evaluating endorsement rules on a bundle. Opt-in serialization writes only the page
 * context, as CurrentPage, and BundleKey has no JsonProperty, so it stays out of the JSON.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;
using Models.BusinessEntity.Endorsements;
using System;

[JsonObject( MemberSerialization = MemberSerialization.OptIn )]
public class EvaluateRulesRequest: RestRequestObject
{
	public BundleKey BundleKey { get; private set; }

	[JsonProperty( "CurrentPage" )]
	public EvaluationContextOption ContextOption { get; set; }

	/// <summary>
	/// The deserializer uses this constructor and passes no key, so BundleKey falls back to
	/// BundleKey.Empty.
	/// </summary>
	[JsonConstructor]
	private EvaluateRulesRequest() : base()
	{
		BundleKey = BundleKey.Empty;
		ContextOption = EvaluationContextOption.Default;
	}

	public EvaluateRulesRequest( BundleKey key ) : base()
	{
		if( BundleKey.IsNullOrEmpty( key ) )
		{
			throw new ArgumentNullException( nameof( key ) );
		}

		BundleKey = key;
		ContextOption = EvaluationContextOption.Default;
	}
}
