/*
 * Registers AutoMapper maps that turn Newtonsoft JSON tokens from an endorsement reply into
 * endorsement business entities. The bundle map reads the root token and hands the first product
 * under Payload.Products to the Policy member. The policy map casts its Autos, Drivers and
 * GaragingAddresses objects to dictionaries, so each entry arrives at a KeyValuePair map, and
 * those maps cast further nested objects (AutoCoverages, Conviction) the same way. Most members
 * are read with SelectToken, and the selected JToken is passed to AutoMapper for the destination
 * member. The remaining members come from the value resolver classes, and question maps also
 * attach a follow-up question after mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Class model for Endorse web service response.
    /// </summary>
    public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        /// <summary>
        /// Mapper to convert JSON response to one or more business entities.
        /// </summary>
        private partial class AutomapperProfile : Profile
        {
            /// <summary>
            /// Builds every map once, in the constructor, from the unwrap configuration the caller
            /// supplies.
            /// </summary>
            public AutomapperProfile(RestResponseObject.UnwrapConfiguration configuration) : base()
            {
                // Stores the supplied configuration on the profile before any map is registered.
                Configuration = configuration;

                // EffectiveDate, ExpireDate and OriginalEffectiveDate are read from the reply's
                // fields of those names (ExpirationDate for ExpireDate). Autos, Drivers and
                // GaragingAddresses are cast to IDictionary<string, JToken>, which needs them to
                // be JSON objects; each property then becomes one KeyValuePair mapped by the pair
                // maps below.
                CreateMap<JToken, EndorsementPolicy>()
                    .ForMember(destination => destination.PolicyNumber, map => map.MapFrom(source => source.SelectToken("ExternalPolicyNumber")))
                    .ForMember(destination => destination.QuoteNumber, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyPolicyNumber")))
                    .ForMember(destination => destination.PolicyId, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyPolicyId")))
                    .ForMember(destination => destination.EffectiveDate, map => map.MapFrom(source => source.SelectToken("EffectiveDate")))
                    .ForMember(destination => destination.ExpireDate, map => map.MapFrom(source => source.SelectToken("ExpirationDate")))
                    .ForMember(destination => destination.OriginalEffectiveDate, map => map.MapFrom(source => source.SelectToken("OriginalEffectiveDate")))
                    .ForMember(destination => destination.RatingDate, map => map.MapFrom(source => source.SelectToken("RatingDate")))
                    .ForMember(destination => destination.ProductCode, map => map.MapFrom(source => source.SelectToken("ProductCode")))
                    .ForMember(destination => destination.ProductVersion, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyVersion")))
                    .ForMember(destination => destination.PlanCode, map => map.MapFrom(source => source.SelectToken("PlanCode")))
                    .ForMember(destination => destination.FirmId, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyId")))
                    .ForMember(destination => destination.GoverningState, map => map.MapFrom(source => source.SelectToken("GoverningState")))
                    .ForMember(destination => destination.CustomerGroup, map => map.MapFrom(source => source.SelectToken("CustomerGroup")))
                    .ForMember(destination => destination.Vehicles, map => map.MapFrom(source => (IDictionary<string, JToken>)source.SelectToken("Autos")))
                    .ForMember(destination => destination.Drivers, map => map.MapFrom(source => (IDictionary<string, JToken>)source.SelectToken("Drivers")))
                    .ForMember(destination => destination.GaragingAddresses, map => map.MapFrom(source => (IDictionary<string, JToken>)source.SelectToken("GaragingAddresses")));

                // Maps one entry of the Autos object: the entry's property name becomes Key, and
                // its value supplies the rest. Make, Model, Style and Year each come from the
                // DescriptionFacts element whose Key equals the given literal, and Code comes from
                // Codes the same way. No match gives a null token, and Newtonsoft's SelectToken
                // throws when a filter matches more than one element. AutoCoverages is cast to a
                // dictionary, so a JSON array there throws InvalidCastException while a missing
                // token maps as null. Category and Attributes come from resolvers.
                CreateMap<KeyValuePair<string, JToken>, EndorsementVehicle>()
                    .ForMember(destination => destination.Key, map => map.MapFrom(source => source.Key))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.Value.SelectToken("UnitNumber")))
                    .ForMember(destination => destination.Make, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1253')].Value")))
                    .ForMember(destination => destination.Model, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1252')].Value")))
                    .ForMember(destination => destination.Style, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1251')].Value")))
                    .ForMember(destination => destination.Year, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1903')].Value")))
                    .ForMember(destination => destination.Code, map => map.MapFrom(source => source.Value.SelectToken("Codes[?(@.Key == 'Item3')].Value")))
                    .ForMember(destination => destination.Coverages, map => map.MapFrom(source => (IDictionary<string, JToken>)source.Value.SelectToken("AutoCoverages")))
                    .ForMember(destination => destination.Category, map => map.MapFrom<VehicleCategoryValueResolver>())
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Maps the same root product fields as the policy map under the same JSON names,
                // but only the identifying and rating fields. It has no quote number, dates or
                // Autos, Drivers and GaragingAddresses collections.
                CreateMap<JToken, PolicyCoverageInfo>()
                    .ForMember(destination => destination.PolicyNumber, map => map.MapFrom(source => source.SelectToken("ExternalPolicyNumber")))
                    .ForMember(destination => destination.PolicyId, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyPolicyId")))
                    .ForMember(destination => destination.FirmId, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyId")))
                    .ForMember(destination => destination.ProductCode, map => map.MapFrom(source => source.SelectToken("ProductCode")))
                    .ForMember(destination => destination.ProductVersion, map => map.MapFrom(source => source.SelectToken("UnderwritingCompanyVersion")))
                    .ForMember(destination => destination.GoverningState, map => map.MapFrom(source => source.SelectToken("GoverningState")))
                    .ForMember(destination => destination.RatingDate, map => map.MapFrom(source => source.SelectToken("RatingDate")))
                    .ForMember(destination => destination.PlanCode, map => map.MapFrom(source => source.SelectToken("PlanCode")));

                // Same per-vehicle reads as the EndorsementVehicle map, including the keyed
                // DescriptionFacts and Codes lookups, but without Coverages. A change to one JSON
                // path here usually has to be made in both maps to keep them consistent.
                CreateMap<KeyValuePair<string, JToken>, VehicleCoverageInfo>()
                    .ForMember(destination => destination.Key, map => map.MapFrom(source => source.Key))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.Value.SelectToken("UnitNumber")))
                    .ForMember(destination => destination.Make, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1253')].Value")))
                    .ForMember(destination => destination.Model, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1252')].Value")))
                    .ForMember(destination => destination.Style, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1251')].Value")))
                    .ForMember(destination => destination.Year, map => map.MapFrom(source => source.Value.SelectToken("DescriptionFacts[?(@.Key == 'Item1903')].Value")))
                    .ForMember(destination => destination.Code, map => map.MapFrom(source => source.Value.SelectToken("Codes[?(@.Key == 'Item3')].Value")))
                    .ForMember(destination => destination.Category, map => map.MapFrom<VehicleCategoryValueResolver>())
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Reads the envelope fields from the root token. Policy takes only
                // Payload.Products[0].Product, so any later products are ignored. An empty or
                // missing Products array yields a null token, because SelectToken returns null by
                // default when a path has no match.
                CreateMap<JToken, Models.BusinessEntity.Endorsements.EndorsementBundle>()
                    .ForMember(destination => destination.Key, map => map.MapFrom(source => source.SelectToken("PolicyGroupKey")))
                    .ForMember(destination => destination.Schema, map => map.MapFrom(source => source.SelectToken("UpdatedBySchema")))
                    .ForMember(destination => destination.EventGroupKey, map => map.MapFrom(source => source.SelectToken("EventGroupKey")))
                    .ForMember(destination => destination.Version, map => map.MapFrom(source => source.SelectToken("PolicySchemaPayloadVersion")))
                    .ForMember(destination => destination.Policy, map => map.MapFrom(source => source.SelectToken("Payload.Products[0].Product")));

                // Maps one entry of the GaragingAddresses object. The JSON names differ from the
                // member names: State feeds StateAbbreviation and ZipPostalCode feeds PostalCode.
                // The entry's property name becomes Key.
                CreateMap<KeyValuePair<string, JToken>, EndorsementGaragingAddress>()
                    .ForMember(destination => destination.Key, map => map.MapFrom(source => source.Key))
                    .ForMember(destination => destination.Line1, map => map.MapFrom(source => source.Value.SelectToken("AddressLine1")))
                    .ForMember(destination => destination.Line2, map => map.MapFrom(source => source.Value.SelectToken("AddressLine2")))
                    .ForMember(destination => destination.City, map => map.MapFrom(source => source.Value.SelectToken("City")))
                    .ForMember(destination => destination.StateAbbreviation, map => map.MapFrom(source => source.Value.SelectToken("State")))
                    .ForMember(destination => destination.PostalCode, map => map.MapFrom(source => source.Value.SelectToken("ZipPostalCode")))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.Value.SelectToken("UnitNumber")))
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Maps one entry of the Drivers object. Conviction is cast to a dictionary, so
                // each of its properties is mapped by the EndorsementIncident map below. A JSON
                // array in Conviction would make the cast throw.
                CreateMap<KeyValuePair<string, JToken>, EndorsementDriver>()
                    .ForMember(destination => destination.Created, map => map.MapFrom(source => source.Value.SelectToken("CreationDate")))
                    .ForMember(destination => destination.BirthDate, map => map.MapFrom(source => source.Value.SelectToken("DriverDateOfBirth")))
                    .ForMember(destination => destination.FirstName, map => map.MapFrom(source => source.Value.SelectToken("FirstName")))
                    .ForMember(destination => destination.LastName, map => map.MapFrom(source => source.Value.SelectToken("LastName")))
                    .ForMember(destination => destination.MiddleName, map => map.MapFrom(source => source.Value.SelectToken("MiddleName")))
                    .ForMember(destination => destination.Incidents, map => map.MapFrom(source => (IDictionary<string, JToken>)source.Value.SelectToken("Conviction")))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.Value.SelectToken("UnitNumber")))
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Maps one entry of a driver's Conviction object. PolicyIncidentCode feeds Code
                // and PointValue feeds Points; the date fields are passed through as selected.
                CreateMap<KeyValuePair<string, JToken>, EndorsementIncident>()
                    .ForMember(destination => destination.Code, map => map.MapFrom(source => source.Value.SelectToken("PolicyIncidentCode")))
                    .ForMember(destination => destination.Created, map => map.MapFrom(source => source.Value.SelectToken("CreationDate")))
                    .ForMember(destination => destination.Convicted, map => map.MapFrom(source => source.Value.SelectToken("ConvictionDate")))
                    .ForMember(destination => destination.Reported, map => map.MapFrom(source => source.Value.SelectToken("ReportedDate")))
                    .ForMember(destination => destination.Points, map => map.MapFrom(source => source.Value.SelectToken("PointValue")))
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Each AutoCoverages entry's value is expected to wrap its data in an inner Value
                // object. For example, {"Liability": {"Value": {"UnderwritingCompanyCoverageCode":
                // "X", "Limit": 100}}} gives Code "X" and Limit 100.
                CreateMap<KeyValuePair<string, JToken>, EndorsementCoverage>()
                    .ForMember(destination => destination.Code, map => map.MapFrom(source => source.Value.SelectToken("Value.UnderwritingCompanyCoverageCode")))
                    .ForMember(destination => destination.Limit, map => map.MapFrom(source => source.Value.SelectToken("Value.Limit")))
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>());

                // Reads every field through the same inner Value object as coverages. Answer comes
                // from QuestionAnswerValueResolver rather than a fixed path. AfterMap runs after
                // all members are set, so it can use the mapped Key, Name, UnitNumber and
                // UnitCode.
                CreateMap<KeyValuePair<string, JToken>, EndorsementQuestion>()
                    .ForMember(destination => destination.Name, map => map.MapFrom(source => source.Value.SelectToken("Value.QuestionSetShortName")))
                    .ForMember(destination => destination.Type, map => map.MapFrom(source => source.Value.SelectToken("Value.ListType")))
                    .ForMember(destination => destination.UnitCode, map => map.MapFrom(source => source.Value.SelectToken("Value.UCCRateKey")))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.Value.SelectToken("Value.UnitNumber")))
                    .ForMember(destination => destination.Ordinal, map => map.MapFrom(source => source.Value.SelectToken("Value.Position")))
                    .ForMember(destination => destination.Answer, map => map.MapFrom<QuestionAnswerValueResolver>())
                    .ForMember(destination => destination.Text, map => map.MapFrom(source => source.Value.SelectToken("Value.QuestionText1")))
                    .ForMember(destination => destination.Attributes, map => map.MapFrom<AttributeValueResolver>())
                    .AfterMap((source, destination) => {
                        // Sometimes questions have answers that cause secondary follow-up questions.  These are stored as keys in the 
                        // same dictionary, but as independent EndorsementQuestion objects, not nested.  If we create a root-level question
                        // that has "causes a follow-up", we have to search for and extract the presence of the follow-up to point the object
                        // back to its "child."
                        string followUpQuestion = source.Value.SelectToken("Value.SecondaryQuestion")?.Value<string>() ?? string.Empty;

                        // A missing or null SecondaryQuestion leaves the string empty, so no
                        // follow-up is created. Otherwise the child key appends the next position
                        // to the parent key: parent "Q7" with no subsequent questions gives
                        // "Q7.1". The child Name is "Secondary" joined to the parent Name with a
                        // space, so a null parent Name yields "Secondary " with a trailing space.
                        // The child's type and answer text default to empty when their tokens are
                        // absent.
                        if (!string.IsNullOrEmpty(followUpQuestion))
                        {
                            // New Key value will just start off as the root object's key, but we'll add onto it.
                            EndorsementQuestion subsequentQuestion = new EndorsementQuestion($"{destination.Key}.{destination.SubsequentQuestions.Count + 1}")
                            {
                                Text = followUpQuestion,
                                Type = source.Value.SelectToken("Value.SecondaryListType")?.Value<string>() ?? string.Empty,
                                Answer = source.Value.SelectToken("Value.SecondaryAnswerText")?.Value<string>() ?? string.Empty,
                                UnitNumber = destination.UnitNumber,
                                Name = string.Join(" ", "Secondary", destination.Name),
                                UnitCode = destination.UnitCode
                            };

                            // The follow-up always gets two fixed options, whatever the JSON
                            // holds. The option values are "False" and "True" with display text
                            // "No" and "Yes", added in that order.
                            subsequentQuestion.AnswerOptions.Add(new EndorsementQuestion.AnswerOption("False") { Text = "No" });
                            // "Yes" is added second, so option order is No then Yes.
                            subsequentQuestion.AnswerOptions.Add(new EndorsementQuestion.AnswerOption("True") { Text = "Yes" });

                            // The follow-up is only reachable through the parent's
                            // SubsequentQuestions list. It is not added as a separate entry of the
                            // source dictionary.
                            destination.SubsequentQuestions.Add(subsequentQuestion);
                        }
                    });

                // Maps one transaction history entry. The JSON names are renamed: EffectiveDate
                // feeds DateEffective and TransactionProcessedDate feeds DateProcessed. Premium
                // fields are passed through as selected.
                CreateMap<KeyValuePair<string, JToken>, EndorsementHistoryInfo>()
                    .ForMember(destination => destination.ChangeInPremium, map => map.MapFrom(source => source.Value.SelectToken("ChangeInPremium")))
                    .ForMember(destination => destination.DateEffective, map => map.MapFrom(source => source.Value.SelectToken("EffectiveDate")))
                    .ForMember(destination => destination.DateProcessed, map => map.MapFrom(source => source.Value.SelectToken("TransactionProcessedDate")))
                    .ForMember(destination => destination.Description, map => map.MapFrom(source => source.Value.SelectToken("TransactionDescription")))
                    .ForMember(destination => destination.NewPremium, map => map.MapFrom(source => source.Value.SelectToken("NewPremium")));
            }
        }
    }
}
