/*
 * Checks the value types for postal codes, email addresses and VINs, and how an endorsement
 * request serializes them. Each type parses from a string and converts both ways by cast. Each
 * compares by value and has an Empty instance that TryParse hands back on failure.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using Xunit;

namespace SyleVel.Tests.LorsaRio
{
    public class ValueTypeTests
    {
        [Fact]
        public void PostalCodeReadsFiveDigitsWithOptionalExtension()
        {
            PostalCode zip = PostalCode.Parse("12345-6789");
            // The part after the hyphen becomes the extension.
            Assert.Equal(("12345", "6789"), (zip.Primary, zip.Extension));
            Assert.Equal("12345-6789", zip.ToString());
            Assert.Equal("90210", (string)(PostalCode)"90210");
            // A cast from a string gives a value equal to the one Parse gives.
            Assert.Equal(PostalCode.Parse("90210"), (PostalCode)"90210");

            Assert.False(PostalCode.TryParse("1234", out PostalCode bad));
            // On failure the out value is the shared Empty instance, not a default value.
            Assert.Same(PostalCode.Empty, bad);
            Assert.ThrowsAny<Exception>(() => PostalCode.Parse("ABCDE"));
        }

        [Fact]
        public void EmailAddressSplitsLocalAndDomainAndComparesWithoutCase()
        {
            EmailAddress email = EmailAddress.Parse("Jane.Doe+ins@Example.com");
            Assert.Equal(("Jane.Doe+ins", "Example.com"), (email.Local, email.Domain));
            // Comparison ignores case in both the local part and the domain.
            Assert.True(email == "jane.doe+ins@example.COM");
            // An empty string parses to Empty rather than throwing.
            Assert.Same(EmailAddress.Empty, EmailAddress.Parse(""));

            // A local part that starts with a dot is rejected.
            Assert.Throws<FormatException>(() => EmailAddress.Parse(".jane@example.com"));
            Assert.False(EmailAddress.TryParse("jane@", out EmailAddress bad));
            Assert.True(EmailAddress.IsNullOrEmpty(bad));
        }

        [Fact]
        public void VinTakesSeventeenCharactersInAnyCase()
        {
            VehicleIdentificationNumber vin = VehicleIdentificationNumber.Parse("1hgcm82633a004352");
            // The 17 characters split 3, 6 and 8 into manufacturer, descriptor and identifier.
            Assert.Equal(("1HG", "CM8263", "3A004352"), (vin.Manufacturer, vin.Descriptor, vin.Identifier));
            Assert.Equal("1HGCM82633A004352", (string)vin);
            Assert.True(vin.Equals((VehicleIdentificationNumber)"1HGCM82633A004352"));

            // Sixteen characters throw.
            Assert.Throws<FormatException>(() => VehicleIdentificationNumber.Parse("1HGCM82633A00435"));
            // Seventeen characters that include a hyphen also fail.
            Assert.False(VehicleIdentificationNumber.TryParse("1HGCM82633A00435-", out VehicleIdentificationNumber bad));
            Assert.Same(VehicleIdentificationNumber.Empty, bad);
        }

        [Fact]
        public void EqualVinsParsedSeparatelyAreOneKey()
        {
            var vins = new HashSet<VehicleIdentificationNumber> { VehicleIdentificationNumber.Parse("1hgcm82633a004352"), VehicleIdentificationNumber.Parse("1HGCM82633A004352") };
            // Both casings parse to equal values with equal hashes, so the set keeps one.
            Assert.Single(vins);
        }

        [Fact]
        public void AddDriverRequestSendsKeyEmailAndPhoneAsPlainText()
        {
            var request = new AddDriverBundleRequest("bundle-7", 42) { Email = "jane@example.com", PhoneNumber = "(555) 123-4567" };
            JObject json = JObject.FromObject(request);
            // The phone number is sent as digits only, with its punctuation stripped.
            Assert.Equal(("bundle-7", "jane@example.com", "5551234567"), ((string)json["BundleKey"], (string)json["Email"], (string)json["PhoneNumber"]));

            // A request built from an empty bundle key throws.
            Assert.Throws<ArgumentNullException>(() => new UnderwritingQuestionsBundleRequest(BundleKey.Empty));
        }
    }
}
