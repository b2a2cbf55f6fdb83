/*
 * Holds the send form's choices and checks them as they change. Each setter stores its value
 * through SetProperty and runs ValidateProperty only when SetProperty reports a change, so
 * assigning the same value again skips validation. The RequiredIf attributes make some fields
 * required depending on others. AlternativeEmail is required when UseAlternativeEmail is true.
 * Attention and FaxNumber are required when DeliveryMethod is "Fax".
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Send
{
    public class SendIdCardRequestModel : ValidatableObject
    {
        private int _vehicleNumber;
        private string _deliveryMethod;
        private bool _useAlternativeEmail;
        private string _alternativeEmail;
        private string _attention;
        private string _faxNumber;

        /// <summary>
        /// Sent as the unit number in every send request.
        /// </summary>
        public int VehicleNumber
        {
            get => _vehicleNumber;
            set
            {
                if (SetProperty(ref _vehicleNumber, value))
                    ValidateProperty(value);
            }
        }

        [Required]
        public string DeliveryMethod
        {
            get => _deliveryMethod;
            set
            {
                if (SetProperty(ref _deliveryMethod, value))
                    ValidateProperty(value);
            }
        }

        public bool UseAlternativeEmail
        {
            get => _useAlternativeEmail;
            set
            {
                if (SetProperty(ref _useAlternativeEmail, value))
                    ValidateProperty(value);
            }
        }

        /// <summary>
        /// When UseAlternativeEmail is false, this value is ignored and the send uses the policy
        /// contact's email.
        /// </summary>
        [RequiredIf(nameof(UseAlternativeEmail), true)]
        public string AlternativeEmail
        {
            get => _alternativeEmail;
            set
            {
                if (SetProperty(ref _alternativeEmail, value))
                    ValidateProperty(value);
            }
        }

        [RequiredIf(nameof(DeliveryMethod), "Fax")]
        public string Attention
        {
            get => _attention;
            set
            {
                if (SetProperty(ref _attention, value))
                    ValidateProperty(value);
            }
        }

        [RequiredIf(nameof(DeliveryMethod), "Fax")]
        public string FaxNumber
        {
            get => _faxNumber;
            set
            {
                if (SetProperty(ref _faxNumber, value))
                    ValidateProperty(value);
            }
        }
    }
}
