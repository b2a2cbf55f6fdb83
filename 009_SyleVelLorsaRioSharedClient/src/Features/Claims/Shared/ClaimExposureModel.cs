/*
 * Holds the contact details for one claim exposure, a representative's name, phone number and
 * extension, as bindable properties that announce changes through SetProperty.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared
{
    public class ClaimExposureModel : BindableObject
    {
        private string _name;
        private string _phoneNumber;
        private string _extension;

        public string Name { get { return _name; } set { SetProperty(ref _name, value); } }
        public string PhoneNumber { get { return _phoneNumber; } set { SetProperty(ref _phoneNumber, value); } }

        public string Extension { get { return _extension; } set { SetProperty(ref _extension, value); } }
    }
}
