using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Driver
{
    /// <summary>
    /// The quote driver's mailing address, which a vehicle copies as its garaging address.
    /// </summary>
    public class DriverDataModel : ValidatableObject
    {
        public string MailingAddress { get; set; }
        public string SecondaryMailingAddress { get; set; }
        public string MailingCity { get; set; }
        public string MailingState { get; set; }
        public string MailingZipCode { get; set; }
        public string MailingCounty { get; set; }
    }
}
