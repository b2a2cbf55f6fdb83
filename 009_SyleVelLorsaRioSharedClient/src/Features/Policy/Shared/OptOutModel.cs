/*
 * Converts the texting campaign choices of one phone number between the TextingPhoneInfo that is
 * read in and the TextingPreferenceSetting that is written back. FromBusinessEntity fills
 * Campaigns and OriginalCampaigns from the same ids as two separate lists, so editing Campaigns
 * leaves the loaded baseline intact. ChangedCampaigns compares the two lists, and ToBusinessEntity
 * sends only the current list.
 */
using SyleVel.LorsaRio.ExternalServices.UserPreferences;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// The texting campaigns of one phone number. OriginalCampaigns keeps them as loaded, so the
    /// campaigns the user changed can be told apart.
    /// </summary>
    public class OptOutModel : IFromBusinessEntity<TextingPhoneInfo, OptOutModel>, IToBusinessEntity<TextingPreferenceSetting>
    {
        public int PhoneNumberId { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
        public int PhoneType { get; set; }
        public string Number { get; set; }
        public string UnitType { get; set; }
        public int UnitId { get; set; }
        public List<int> Campaigns { get; set; } = new List<int>();
        public List<int> OriginalCampaigns { get; set; } = new List<int>();

        /// <summary>
        /// This is the symmetric difference of the two lists. Campaigns [1,2] against
        /// OriginalCampaigns [2,3] gives 1 and 3, and Union also drops duplicates, so an id listed
        /// twice is reported once.
        /// </summary>
        public IEnumerable<int> ChangedCampaigns => Campaigns.Except(OriginalCampaigns).Union(OriginalCampaigns.Except(Campaigns));

        public static OptOutModel FromBusinessEntity(TextingPhoneInfo entity)
        {
            return new OptOutModel
            {
                PhoneNumberId = entity.PhoneNumberId,
                PolicyId = entity.PolicyId,
                Priority = entity.Priority,
                PhoneType = entity.PhoneType,
                Number = entity.PhoneNumber,
                UnitType = entity.UnitType,
                UnitId = entity.UnitID,
                Campaigns = entity.OptedInTextingCampaignIds?.ToList() ?? new List<int>(),
                OriginalCampaigns = entity.OptedInTextingCampaignIds?.ToList() ?? new List<int>()
            };
        }

        /// <summary>
        /// PhoneNumberId and OriginalCampaigns are not sent. The id array is a copy of Campaigns as
        /// it stands at call time.
        /// </summary>
        public TextingPreferenceSetting ToBusinessEntity()
        {
            return new TextingPreferenceSetting
            {
                PolicyId = PolicyId,
                Priority = Priority,
                PhoneType = PhoneType,
                PhoneNumber = Number,
                UnitType = UnitType,
                UnitId = UnitId,
                OptedInTextingCampaignIds = Campaigns.ToArray()
            };
        }
    }
}
