/*
 * Declares the view-model contract for ID cards. It holds send and generate request models and
 * sends cards for a policy with a boolean result. It also exposes an initialize step returning the
 * generated card and a download step returning the file response, and both of those take the
 * policy plus a unit number.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Send;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards
{
    public interface IIdCardsViewModel : IBaseViewModel, INotifyPropertyChanged
    {
        SendIdCardRequestModel SendRequestModel { get; set; }
        GenerateIdCardRequestModel GenerateIdCardRequestModel { get; set; }
        Task<bool> SendIdCards(IPolicy policy);
        Task<ValueResponse<GeneratedIdCardModel>> InitializeAsync(IPolicy policy,int unitNumber);
        Task<ValueResponse<DownloadIDCardResponse>> DownloadAsync(IPolicy policy,int unitNumber);
    }
}
