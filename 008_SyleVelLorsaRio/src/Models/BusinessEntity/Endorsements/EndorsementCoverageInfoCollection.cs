namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using System.Collections.ObjectModel;

    public class EndorsementCoverageInfoCollection : Collection<EndorsementCoverageInfo>
    {
    }//End of Class EndorsementCoverageInfoCollection
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
