/*
 * Carries a new card job's id and print submission status back to callers.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download
{
    public class GeneratedIdCardModel
    {
        public string PrintStatus { get; set; }
        public Guid JobId { get; set; }
    }
}
