/*
 * Search request for loss payees. Name defaults to the WildCard value "%" until the caller sets
 * it.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

public class LossPayeeSearchRequest: RestRequestObject
{
	private static readonly string WildCard = "%";

	public string Name { get; set; }

	public LossPayeeSearchRequest() : base()
	{
		Name = WildCard;
	}
}
