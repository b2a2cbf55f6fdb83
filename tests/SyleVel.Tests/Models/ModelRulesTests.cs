/*
 * Checks rules on the standard models: string-backed enums, change tracking on vehicles, and
 * coverage dictionaries where a cancelled entry can be replaced. It also checks renumbering after
 * a vehicle is removed, reconciling underwriting answers with an update, and the JSON form of the
 * e-signature request type. Each test builds its own objects.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SyleVel.Models.Documents.ESignature;
using SyleVel.Standard.Models.Enums;
using SyleVel.Standard.Models.Rating;
using SyleVel.Standard.Models.Rating.Extensions;
using SyleVel.Standard.Models.Underwriting;
using SyleVel.Standard.Models.Underwriting.Extensions;
using SyleVel.Standard.Models.Vehicles;
using SyleVel.Standard.Models.Vehicles.Extensions;
using Xunit;

namespace SyleVel.Tests.Models
{
    public class ModelRulesTests
    {
        [Fact]
        public void EnumStringsMatchByTheirExactCode()
        {
            // An implicit conversion from the code string gives the enum value.
            GenderEnum female = "F";
            Assert.Equal(Gender.Female, female);
            Assert.Equal("Female", Gender.GetDisplay(female));
            // Lowercase f finds no display text, because codes match exactly.
            Assert.Null(Gender.GetDisplay("f"));
            Assert.Equal("F", (string)female);

            // Vehicle rules compare string enums with == and !=, which go by the code.
            Assert.False(new Vehicle { OwnershipStatus = "OWN" }.IsLienHolderDisplayable());
            Assert.True(new Vehicle { OwnershipStatus = "LEASE" }.IsLienHolderDisplayable());
        }

        [Fact]
        public void ChangesKeepFirstOldAndLatestNewValue()
        {
            // The first flag turns on change tracking and the second suppresses PropertyChanged,
            // as the later cases show.
            var vehicle = new Vehicle(true, false);
            vehicle.Vin = "1FTEX";
            vehicle.Vin = "2GTEX";
            // After two sets, the old value is still the one before the first set, which was null,
            // and the new value is the latest one.
            Assert.Null(vehicle.Changes["Vin"].OldValue);
            Assert.Equal("2GTEX", vehicle.Changes["Vin"].NewValue);

            // A replaced child marks the vehicle dirty but is not a tracked change.
            vehicle.AcceptChanges();
            vehicle.Coverages = new Dictionary<string, Coverage>();
            Assert.True(vehicle.IsDirty);
            Assert.False(vehicle.IsChanged);

            // Untracked: dirty, nothing recorded. Ignoring property changed: recorded, no event.
            var untracked = new Vehicle(false, false) { Year = 2020 };
            Assert.True(untracked.IsDirty);
            Assert.False(untracked.IsChanged);
            var quiet = new Vehicle(true, true);
            var raised = false;
            quiet.PropertyChanged += (s, e) => raised = true;
            quiet.Year = 2021;
            Assert.False(raised);
            Assert.Equal(2021, quiet.Changes["Year"].NewValue);
        }

        [Fact]
        public void CancelledCoverageIsNotSelectedAndGetsReplaced()
        {
            var coverages = new Dictionary<string, Coverage>();
            var first = new Coverage { CoverageCode = "CPRC" };
            coverages.AddCoverage(first);
            // Adding a second coverage with the same code keeps the first one.
            coverages.AddCoverage(new Coverage { CoverageCode = "CPRC" });
            Assert.Same(first, coverages.Get("CPRC"));

            coverages.CancelCoverage("CPRC");
            // Once cancelled, the code reads as not selected.
            Assert.False(coverages.IsSelected("CPRC"));
            var second = new Coverage { CoverageCode = "CPRC" };
            // This add replaces the cancelled entry, unlike the earlier add over a live one.
            coverages.AddCoverage(second);
            Assert.Same(second, coverages["CPRC"]);
        }

        [Fact]
        public void RemovingAVehicleRenumbersItAndItsLinkedItems()
        {
            var vehicles = new Dictionary<int, Vehicle>();
            for (var id = 1; id <= 3; id++)
            {
                var vehicle = new Vehicle(true, false) { Id = id };
                vehicle.CustomEquipment.Add(1, new CustomEquipment { Id = 1, VehicleId = id });
                vehicle.Coverages.Add("CPRC", new Coverage { CoverageCode = "CPRC", VehicleId = id });
                vehicles.Add(id, vehicle);
            }
            var third = vehicles[3];

            // Removing id 2 of three moves vehicle 3 to key 2.
            var result = VehicleExtensions.RemoveAndRenumber(vehicles, 2);

            Assert.Equal(new[] { 1, 2 }, result.Keys.OrderBy(k => k));
            Assert.Same(third, result[2]);
            // The moved vehicle's equipment and coverages also take its new id as their VehicleId.
            Assert.Equal(2, third.CustomEquipment[1].VehicleId);
            Assert.Equal(2, third.Coverages["CPRC"].VehicleId);
        }

        [Fact]
        public void ReconcileDropsEachAnswerMissingFromTheUpdate()
        {
            var answers = new Dictionary<int, UnderwritingAnswer>();
            for (var id = 1; id <= 4; id++)
                answers.Add(id, new UnderwritingAnswer { Id = id, QuestionId = 10 * id });
            // The update keeps answers 1 and 4, so answers 2 and 3 are expected to be dropped.
            var update = new List<UnderwritingAnswer> { answers[1], answers[4] };

            var result = UnderwritingAnswerExtensions.Reconcile(answers, update);

            // Question ids are ten times the answer ids, so 10 and 40 correspond to answers 1 and
            // 4.
            Assert.Equal(new[] { 10, 40 }, result.OrderBy(x => x.Key).Select(x => x.Value.QuestionId));
        }

        [Fact]
        public void RequestTypeTravelsByItsStringValue()
        {
            // OptOut is written by its hyphenated string value.
            var json = JsonConvert.SerializeObject(new ESignatureRequest { RequestType = ESignRequestType.OptOut });
            Assert.Contains("\"RequestType\":\"Opt-Out\"", json);
            // The lowercase form is also read back to OptOut.
            var read = JsonConvert.DeserializeObject<ESignatureRequest>("{\"RequestType\":\"opt-out\"}");
            Assert.Equal(ESignRequestType.OptOut, read.RequestType);
        }
    }
}
