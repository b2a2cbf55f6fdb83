/*
 * Turns a GetFNOLResponse into a bindable model holding a portal URL, a token and an application
 * name, through the static FromBusinessEntity factory that IFromBusinessEntity names.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared
{
    public class ClaimsPortalModel : BindableObject, IFromBusinessEntity<GetFNOLResponse, ClaimsPortalModel>
    {
        private string _url;
        private string _token;
        private string _name;

        public string Url { get { return _url; } set { SetProperty(ref _url, value); } }
        public string Token { get { return _token; } set { SetProperty(ref _token, value); } }
        public string Name { get { return _name; } set { SetProperty(ref _name, value); } }

        /// <summary>
        /// Maps ApplicationName to Name, JWToken to Token and FNOLUrl to Url with no checks, so
        /// null fields arrive as null.
        /// </summary>
        public static ClaimsPortalModel FromBusinessEntity(GetFNOLResponse entity)
            => new ClaimsPortalModel
            {
                Name = entity.ApplicationName,
                Token = entity.JWToken,
                Url = entity.FNOLUrl
            };
    }
}
