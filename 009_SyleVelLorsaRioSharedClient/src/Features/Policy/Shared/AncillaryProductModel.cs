/*
 * Exposes an ancillary product's policy number and product name for binding; FromBusinessEntity
 * copies both from the entity's CoreDetails.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    public class AncillaryProductModel : BindableObject, IFromBusinessEntity<AncillaryProduct, AncillaryProductModel>
    {
        private string _policyNumber;
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set { SetProperty(ref _policyNumber, value); }
        }
        private string _product;
        public string Product
        {
            get { return _product; }
            set { SetProperty(ref _product, value); }
        }
        /// <summary>
        /// Unlike the address mappings, there is no null handling here: both entity and
        /// entity.CoreDetails must be non-null or the reads throw.
        /// </summary>
        public static AncillaryProductModel FromBusinessEntity(AncillaryProduct entity)
        {
            return new AncillaryProductModel
            {
                PolicyNumber = entity.CoreDetails.PolicyNumber,
                Product = entity.CoreDetails.Product
            };
        }
    }
}
