/*
 * Keys for marketing data items, serialized by member name through EnumMember.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData;

public enum MarketingDataEnum
{
    [EnumMember]
    IPAddress,
    [EnumMember]
    ClientName
}
