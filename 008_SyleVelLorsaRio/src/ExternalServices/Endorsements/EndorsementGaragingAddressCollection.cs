/*
 * An ordered, editable list of garaging addresses that adds no behavior to Collection.
 */
using Newtonsoft.Json;
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class EndorsementGaragingAddressCollection : System.Collections.ObjectModel.Collection<EndorsementGaragingAddress>
    {
    }
}
