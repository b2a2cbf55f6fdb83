/*
 * Turns a claim business entity into a bindable model for the client. FromBusinessEntity copies
 * the claim's number, loss date, status, vehicle and driver, and turns each of its exposures into
 * a ClaimExposureModel. Every property setter goes through SetProperty, so values set after
 * creation notify bound views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared
{
    public class ClaimModel : BindableObject
    {
        private string _number;
        private DateTime _lossDate;
        private string status;
        private string _vehicle;
        private string _driver;
        private List<ClaimExposureModel> _exposures;

        public string Number { get { return _number; } set { SetProperty(ref _number, value); } }
        public DateTime LossDate { get { return _lossDate; } set { SetProperty(ref _lossDate, value); } }
        public string Status { get { return status; } set { SetProperty(ref status, value); } }
        public string Vehicle { get { return _vehicle; } set { SetProperty(ref _vehicle, value); } }
        public string Driver { get { return _driver; } set { SetProperty(ref _driver, value); } }
        public List<ClaimExposureModel> Exposures { get { return _exposures; } set { SetProperty(ref _exposures, value); } }

        /// <summary>
        /// Requires claim.LossDate to have a value, since Value is read directly, and
        /// claim.Exposures must be non-null for Select. The exposure list keeps the source order,
        /// one model per exposure, with ClaimsRepName, TollFreeBusPhone and PhoneExtn landing in
        /// Name, PhoneNumber and Extension.
        /// </summary>
        public static ClaimModel FromBusinessEntity(Claim claim)
            => new ClaimModel
            {
                Number = claim.ClaimNumber,
                LossDate = claim.LossDate.Value,
                Status = claim.Status,
                Vehicle = claim.Vehicle,
                Driver = claim.Driver,
                Exposures = claim.Exposures.Select(e => new ClaimExposureModel
                {
                    Name = e.ClaimsRepName,
                    PhoneNumber = e.TollFreeBusPhone,
                    Extension = e.PhoneExtn
                }).ToList()
            };

    }
}
