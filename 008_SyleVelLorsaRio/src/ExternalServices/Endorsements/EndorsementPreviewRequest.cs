/*
 * Carries the bundle key for an endorsement preview call and rejects a null or empty key when it
 * is constructed.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;
using System;

public class EndorsementPreviewRequest: RestRequestObject
{
	[JsonProperty]
	public BundleKey BundleKey { get; private set; }

	public EndorsementPreviewRequest( BundleKey bundleKey )
	{
		if( BundleKey.IsNullOrEmpty( bundleKey ) )
		{
			throw new ArgumentNullException( nameof( bundleKey ) );
		}

		BundleKey = bundleKey;
	}
}
