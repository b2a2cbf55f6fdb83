/*
 * Asks to view one endorsement bundle; a null or empty BundleKey throws ArgumentNullException.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	using System;

	public class ViewEndorsementRequest : RestRequestObject
	{
		public BundleKey Key { get; private set; }

		public ViewEndorsementRequest(BundleKey key)
		{
			if (BundleKey.IsNullOrEmpty(key))
				throw new ArgumentNullException("key");

			this.Key = key;
		}
	}
}
