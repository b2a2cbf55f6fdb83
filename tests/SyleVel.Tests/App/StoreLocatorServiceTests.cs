using System.Linq;
using Microsoft.Maui.Devices.Sensors;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;
using Xunit;

namespace SyleVel.Tests
{
    // The store locator lists only stores within 50 miles of the device, nearest first; an empty
    // list is what makes the page show the brand's "store not found" message.
    public class StoreLocatorServiceTests
    {
        [Fact]
        public void StoresBeyondFiftyMilesAreDroppedAndTheRestOrderedByDistance()
        {
            var here = new Location(29.7604, -95.3698); // Houston
            var response = new ListResponse<StoreModel>
            {
                Items =
                {
                    new StoreModel { LocationName = "Katy", Latitude = 29.7858, Longitude = -95.8245 },
                    new StoreModel { LocationName = "Dallas", Latitude = 32.7767, Longitude = -96.7970 },
                    new StoreModel { LocationName = "Pasadena", Latitude = 29.6911, Longitude = -95.2091 },
                }
            };

            var stores = new StoreLocatorService().GetStoreLocations(here, response);

            Assert.Equal(new[] { "Pasadena", "Katy" }, stores.Select(s => s.LocationName));
            Assert.InRange(stores[1].DistanceInMiles, 25, 30);
        }
    }
}
