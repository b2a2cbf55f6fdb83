/*
 * Top-level store locator payload: metadata and the response body, both null until assigned.
 */
using Newtonsoft.Json;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.StoreLocatorService.StoreLocator
{
    public class StoreLocatorResponse
    {
        public MetaData meta { get; set; }
        public ResponseData response { get; set; }
    }
}
