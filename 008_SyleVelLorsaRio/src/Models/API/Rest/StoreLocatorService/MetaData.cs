/*
 * Response metadata: a uuid and an error list that starts empty rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.StoreLocatorService
{
  public class MetaData
  {
    public List<APIErrors> errors { get; set; } = new List<APIErrors>();
    public string uuid { get; set; }
  }
}
