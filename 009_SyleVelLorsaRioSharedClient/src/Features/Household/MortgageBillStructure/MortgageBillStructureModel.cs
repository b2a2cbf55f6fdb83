/*
 * Builds a client-side view of a structure billed to a mortgagee from the household response
 * entity. It copies the barcode, company, address, loan number and structure id, and converts the
 * amount due to decimal.
 */
using SyleVel.LorsaRio.Shared.Client.Models;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;

public class MortgageBillStructureModel : IFromBusinessEntity<StructureWithMortgageeBill, MortgageBillStructureModel>
{
    public int? BarcodeNumber { get; set; }
    public string MortgageCompanyName { get; set; }
    public string PropertyAddress { get; set; }
    public int StructureId { get; set; }
    public string LoanNumber { get; set; }
    public decimal? AmountDue { get; set; }

    #region Methods
    /// <summary>
    /// StructureId and AmountDue are read through .Value, so the entity must carry both. The amount
    /// is also cast to decimal, while the barcode is copied as a nullable value.
    /// </summary>
    public static MortgageBillStructureModel FromBusinessEntity(StructureWithMortgageeBill entity)
    {
        return new MortgageBillStructureModel()
        {
            BarcodeNumber = entity.BarcodeNumber,
            MortgageCompanyName = entity.MortgageCompanyName,
            PropertyAddress = entity.PropertyAddress,
            StructureId = entity.StructureId.Value,
            AmountDue = (decimal)entity.AmountDue.Value,
            LoanNumber = entity.LoanNumber,
        };
    }
    #endregion
}
