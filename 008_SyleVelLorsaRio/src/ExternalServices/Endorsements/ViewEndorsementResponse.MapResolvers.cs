/*
 * Converts JSON entries from an endorsement view response into typed values through AutoMapper
 * value resolvers. Each source is a key/JToken pair, and the resolvers read named properties of
 * its token to build a flag set, a vehicle category string or a question answer. Missing tokens
 * are treated as false or empty rather than raising an error, so flags are set only for values
 * that are present and match. The category resolver also reads product code, version and governing
 * state from the document root, so the token must belong to the full response tree.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        #region MapResolvers

        private partial class AttributeValueResolver :
            IValueResolver<KeyValuePair<string, JToken>, EndorsementDriver, DriverAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementIncident, IncidentAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementQuestion, QuestionAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, VehicleCoverageInfo, VehicleAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementVehicle, VehicleAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementGaragingAddress, AddressAttributesFlag>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementCoverage, CoverageAttributesFlag>
        {
            /// <summary>
            /// Builds the incident flag set by OR-ing one flag per matching property, starting from
            /// None, so several flags can be set together, e.g. IsNew true, Status "Active" and
            /// AttributeType "V" give New | Active | Violation.
            /// </summary>
            public IncidentAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementIncident destination, IncidentAttributesFlag destMember, ResolutionContext context)
            {
                var attributeFlag = IncidentAttributesFlag.None;

                // A missing boolean token counts as false, so the flag is added only when the
                // property exists and is true.
                var caNew = source.Value.SelectToken("IsNew");
                if ((caNew != null ? caNew.Value<bool>() : false))
                {
                    attributeFlag |= IncidentAttributesFlag.New;
                }

                var caCancelled = source.Value.SelectToken("IsCancelled");
                if ((caCancelled != null ? caCancelled.Value<bool>() : false))
                {
                    attributeFlag |= IncidentAttributesFlag.Cancelled;
                }

                var caDeleted = source.Value.SelectToken("IsDeleted");
                if ((caDeleted != null ? caDeleted.Value<bool>() : false))
                {
                    attributeFlag |= IncidentAttributesFlag.Deleted;
                }
                // Status is read three times and compared with exact, case-sensitive strings; both
                // "Pending" and "Extended" set the Pending flag, and any other status adds no
                // status flag.
                var caActive = source.Value.SelectToken("Status");
                if ((caActive != null ? caActive.Value<string>() : null) == "Active")
                {
                    attributeFlag |= IncidentAttributesFlag.Active;
                }
                var caPending = source.Value.SelectToken("Status");
                if ((caPending != null ? caPending.Value<string>() : null) == "Pending")
                {
                    attributeFlag |= IncidentAttributesFlag.Pending;
                }
                var caExtended = source.Value.SelectToken("Status");
                if ((caExtended != null ? caExtended.Value<string>() : null) == "Extended")
                {
                    attributeFlag |= IncidentAttributesFlag.Pending;
                }

                // AttributeType is matched as single-letter codes: "A" sets Accident, "V" sets
                // Violation, and "I", "O" and "N" all set Informational.
                var caAccident = source.Value.SelectToken("AttributeType");
                if ((caAccident != null ? caAccident.Value<string>() : null) == "A")
                {
                    attributeFlag |= IncidentAttributesFlag.Accident;
                }
                var caViolation = source.Value.SelectToken("AttributeType");
                if ((caViolation != null ? caViolation.Value<string>() : null) == "V")
                {
                    attributeFlag |= IncidentAttributesFlag.Violation;
                }
                var caSuspended = source.Value.SelectToken("AttributeType");
                if ((caSuspended != null ? caSuspended.Value<string>() : null) == "I")
                {
                    attributeFlag |= IncidentAttributesFlag.Informational;
                }
                var caRevoked = source.Value.SelectToken("AttributeType");
                if ((caRevoked != null ? caRevoked.Value<string>() : null) == "O")
                {
                    attributeFlag |= IncidentAttributesFlag.Informational;
                }
                var caOther = source.Value.SelectToken("AttributeType");
                if ((caOther != null ? caOther.Value<string>() : null) == "N")
                {
                    attributeFlag |= IncidentAttributesFlag.Informational;
                }

                // Injury sets its flag only for the exact string "Yes"; "yes", "Y" or a boolean
                // token do not match.
                var caInjury = source.Value.SelectToken("Injury");
                if ((caInjury != null ? caInjury.Value<string>() : null) == "Yes")
                {
                    attributeFlag |= IncidentAttributesFlag.Injury;
                }

                return attributeFlag;
            }

            /// <summary>
            /// Question flags combine Answered with the New, Cancelled and Deleted markers, each
            /// read independently from the token.
            /// </summary>
            public QuestionAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementQuestion destination, QuestionAttributesFlag destMember, ResolutionContext context)
            {
                var attributeFlag = QuestionAttributesFlag.None;

                // AnswerBool is consulted only when there is no AnswerText token at all; an
                // AnswerText token that is present but empty keeps the question unanswered even if
                // AnswerBool exists.
                var caAnswer = source.Value.SelectToken("AnswerText");
                if (caAnswer == null)
                {
                    caAnswer = source.Value.SelectToken("AnswerBool");
                }
                // A boolean answer is read as a string such as "True" or "False", which is
                // non-empty, so any present boolean answer counts as answered.
                if (caAnswer != null && !String.IsNullOrEmpty(caAnswer.Value<string>()))
                {
                    attributeFlag |= QuestionAttributesFlag.Answered;
                }

                var caNew = source.Value.SelectToken("IsNew");
                if ((caNew != null ? caNew.Value<bool>() : false))
                {
                    attributeFlag |= QuestionAttributesFlag.New;
                }

                var caCancelled = source.Value.SelectToken("IsCancelled");
                if ((caCancelled != null ? caCancelled.Value<bool>() : false))
                {
                    attributeFlag |= QuestionAttributesFlag.Cancelled;
                }

                var caDeleted = source.Value.SelectToken("IsDeleted");
                if ((caDeleted != null ? caDeleted.Value<bool>() : false))
                {
                    attributeFlag |= QuestionAttributesFlag.Deleted;
                }

                return attributeFlag;
            }

            /// <summary>
            /// Both vehicle destination types delegate to the same private method, so coverage info
            /// and vehicles receive identical flags from the same token.
            /// </summary>
            public VehicleAttributesFlag Resolve(KeyValuePair<string, JToken> source, VehicleCoverageInfo destination, VehicleAttributesFlag destMember, ResolutionContext context)
            {
                return Resolve(source);
            }

            public VehicleAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementVehicle destination, VehicleAttributesFlag destMember, ResolutionContext context)
            {
                return Resolve(source);
            }

            /// <summary>
            /// Combines the shared New, Cancelled and Deleted markers with vehicle-specific flags
            /// for licensing, valuation orders, anti-theft, ownership, hash values and age.
            /// </summary>
            private VehicleAttributesFlag Resolve(KeyValuePair<string, JToken> source)
            {
                var attributeFlag = VehicleAttributesFlag.None;

                var caNew = source.Value.SelectToken("IsNew");
                if ((caNew != null ? caNew.Value<bool>() : false))
                {
                    attributeFlag |= VehicleAttributesFlag.New;
                }

                var caCancelled = source.Value.SelectToken("IsCancelled");
                if ((caCancelled != null ? caCancelled.Value<bool>() : false))
                {
                    attributeFlag |= VehicleAttributesFlag.Cancelled;
                }

                var caDeleted = source.Value.SelectToken("IsDeleted");
                if ((caDeleted != null ? caDeleted.Value<bool>() : false))
                {
                    attributeFlag |= VehicleAttributesFlag.Deleted;
                }

                var caLicensed = source.Value.SelectToken("LicensedAndEasilyMoved");
                if ((caLicensed != null ? caLicensed.Value<bool>() : false))
                {
                    attributeFlag |= VehicleAttributesFlag.Licensed;
                }

                // NADA
                var caNada = source.Value.SelectToken("NADAOrderStatus")?.Value<string>();
                // A missing order status becomes an empty string so the comparison below is simply
                // false; only the exact value "Ordered" sets Nada, and Polk follows the same rule.
                if (caNada == null) caNada = String.Empty;
                if (caNada == "Ordered")
                    attributeFlag |= VehicleAttributesFlag.Nada;

                // POLK
                var caPolk = source.Value.SelectToken("POLKOrderStatus")?.Value<string>();
                if (caPolk == null) caPolk = String.Empty;
                if (caPolk == "Ordered")
                    attributeFlag |= VehicleAttributesFlag.Polk;

                // AntiTheft
                var caAntiTheft = source.Value.SelectToken("AntiTheft")?.Value<string>();
                // A missing AntiTheft value is treated as "None", so the flag is set only when a
                // value other than "None" is present.
                if (caAntiTheft == null) caAntiTheft = "None";
                if (caAntiTheft != "None")
                    attributeFlag |= VehicleAttributesFlag.AntiTheft;

                // Others
                var caOwnedByIns = source.Value.SelectToken("OwnedByInsOrSpouse");
                if (null != caOwnedByIns && caOwnedByIns.Value<bool>())
                    attributeFlag |= VehicleAttributesFlag.OwnerInsured;
                // These booleans sit inside the nested AutoHash.Hash object; if either level is
                // absent the token is null and the flag is skipped.
                var caMobilityVeh = source.Value.SelectToken("AutoHash.Hash.MobilityVeh");
                if (null != caMobilityVeh && caMobilityVeh.Value<bool>())
                    attributeFlag |= VehicleAttributesFlag.MobilityVehicle;
                var caDDed = source.Value.SelectToken("AutoHash.Hash.DoubleDeductible");
                if (null != caDDed && caDDed.Value<bool>())
                    attributeFlag |= VehicleAttributesFlag.DoubleDeductible;
                // Age uses the local clock's current year, so the same data can gain the Antique
                // flag as the calendar moves on.
                var year = DateTime.Now.Year;
                // A missing ModelYear becomes 0, which makes the difference larger than 24 and
                // sets Antique. If the current year is Y, model year Y-25 gives 25 and is Antique,
                // while Y-24 gives 24 and is not.
                var modelYear = source.Value.SelectToken("ModelYear")?.Value<int>() ?? 0;
                if (year - modelYear > 24)
                    attributeFlag |= VehicleAttributesFlag.Antique;
                return attributeFlag;
            }

            /// <summary>
            /// Garaging addresses carry only the New, Cancelled and Deleted markers, each read as
            /// an optional boolean.
            /// </summary>
            public AddressAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementGaragingAddress destination, AddressAttributesFlag destMember, ResolutionContext context)
            {
                var attributeFlag = AddressAttributesFlag.None;

                var caNew = source.Value.SelectToken("IsNew");
                if ((caNew != null ? caNew.Value<bool>() : false))
                {
                    attributeFlag |= AddressAttributesFlag.New;
                }

                var caCancelled = source.Value.SelectToken("IsCancelled");
                if ((caCancelled != null ? caCancelled.Value<bool>() : false))
                {
                    attributeFlag |= AddressAttributesFlag.Cancelled;
                }

                var caDeleted = source.Value.SelectToken("IsDeleted");
                if ((caDeleted != null ? caDeleted.Value<bool>() : false))
                {
                    attributeFlag |= AddressAttributesFlag.Deleted;
                }

                return attributeFlag;
            }

            /// <summary>
            /// Coverage flags follow the same three optional booleans as addresses, with missing
            /// tokens leaving each flag unset.
            /// </summary>
            public CoverageAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementCoverage destination, CoverageAttributesFlag destMember, ResolutionContext context)
            {
                var attributeFlag = CoverageAttributesFlag.None;

                var caNew = source.Value.SelectToken("IsNew");
                if ((caNew != null ? caNew.Value<bool>() : false))
                {
                    attributeFlag |= CoverageAttributesFlag.New;
                }

                var caCancelled = source.Value.SelectToken("IsCancelled");
                if ((caCancelled != null ? caCancelled.Value<bool>() : false))
                {
                    attributeFlag |= CoverageAttributesFlag.Cancelled;
                }

                var caDeleted = source.Value.SelectToken("IsDeleted");
                if ((caDeleted != null ? caDeleted.Value<bool>() : false))
                {
                    attributeFlag |= CoverageAttributesFlag.Deleted;
                }

                return attributeFlag;
            }
        }

        /// <summary>
        /// Maps a vehicle type code to a category string, using product settings read from the
        /// response root together with the destination's Code.
        /// </summary>
        private class VehicleCategoryValueResolver :
            IValueResolver<KeyValuePair<string, JToken>, VehicleCoverageInfo, string>,
            IValueResolver<KeyValuePair<string, JToken>, EndorsementVehicle, string>
        {
            /// <summary>
            /// Paths are resolved against the root of the whole JSON document and always take the
            /// first product in the Products array.
            /// </summary>
            private static readonly string ProductCodePath = ".Value.BundleDocument.Payload.Products[0].Product.Core.Product";
            private static readonly string ProductVersionPath = ".Value.BundleDocument.Payload.Products[0].Product.Core.ProductVersion";
            private static readonly string GoverningStatePath = ".Value.BundleDocument.Payload.Products[0].Product.SubData.GovState";

            /// <summary>
            /// Type-code lists used by the category rules; the same code can appear in more than
            /// one list, and which list wins depends on the order of checks in the private Resolve.
            /// </summary>
            private static readonly string[] rad6FarmRv = { "BUSC", "CABE", "AMOT", "DMOT", "BMOT", "CMOT", "CMTP", "SEMI", "TOTR", "VANC", "AIRS", "CAMP", "CTHR", "TTCO", "FTHR", "FWTT", "HTLQ", "PCTT" };
            private static readonly string[] rad6FarmMc = { "MC", "ALT", "ATV", "DB", "GC", "MS", "SEG", "SNOW" };
            private static readonly string[] rad6FarmFv = { "BOOM", "DUMP", "FBTK", "HOPP", "FTPU", "MITK", "ROV", "SPDE", "SBTK", "STVN", "STRT", "TNTK", "FTTR", "EUTR", "OUTR", "HTFR", "DBUR", "FBUR", "BUTR", "LBUR", "LSTR", "GNTR", "BCTR", "DFTR", "DBTR", "FBTR", "LVTR", "LBTR", "POTR", "RTTR", "TNTR", "TLTR" };
            private static readonly string[] ncRad5Rv = { "UTIL", "HORS" };
            private static readonly string[] ppaRv = { "AIRS", "BUSC", "CABE", "CAMP", "MOTO", "SEMI", "TRAI", "VANC", "AMOT", "CMOT", "PCTT", "FWTT", "TTCO", "ATV", "GC", "RECR", "BMOT", "CMTP", "CTHR", "DMOT", "FTHR", "HTLQ", "TOTR", "PREV", "NEWL" };

            /// <summary>
            /// The category is derived from the destination's Code, so Code must already be mapped
            /// before this resolver runs.
            /// </summary>
            public string Resolve(KeyValuePair<string, JToken> source, EndorsementVehicle destination, string destMember, ResolutionContext context)
                => Resolve(source, destination.Code);

            public string Resolve(KeyValuePair<string, JToken> source, VehicleCoverageInfo destination, string destMember, ResolutionContext context)
                => Resolve(source, destination.Code);

            /// <summary>
            /// Rules are checked in order and the first match returns. For example, with product
            /// "PPA" and version "RAD6Farm", code "ATV" returns "MC", while under another PPA
            /// version it falls through to ppaRv and returns "RV".
            /// </summary>
            private string Resolve(KeyValuePair<string, JToken> source, string typeCode)
            {
                var productCode = source.Value.Root.SelectToken(ProductCodePath).Value<string>();
                var productVersion = source.Value.Root.SelectToken(ProductVersionPath).Value<string>();
                var governingState = source.Value.Root.SelectToken(GoverningStatePath).Value<string>();

                // A RAD6Farm code found in none of its three lists does not return here; it
                // continues into the general PPA rules below.
                if (productCode == "PPA" && productVersion == "RAD6Farm")
                {
                    if (rad6FarmRv.Any(element => element.Equals(typeCode))) return "RV";
                    if (rad6FarmMc.Any(element => element.Equals(typeCode))) return "MC";
                    if (rad6FarmFv.Any(element => element.Equals(typeCode))) return "FV";
                }

                // For the "NC RAD5" version only "UTIL" and "HORS" are added as RV; other codes go
                // on to the general PPA checks.
                if (productCode == "PPA" && productVersion == "NC RAD5" && ncRad5Rv.Any(element => element.Equals(typeCode)))
                    return "RV";

                if (productCode == "PPA")
                {
                    // The North Carolina golf-cart rule comes before ppaRv, which also lists "GC",
                    // so in that state "GC" returns "PPA" instead of "RV". Under RAD6Farm, "GC"
                    // has already returned "MC" above.
                    if (governingState == "NC" && typeCode == "GC") return productCode;
                    if (ppaRv.Any(element => element.Equals(typeCode))) return "RV";
                    // "RV_NS" yields an empty category; any PPA code not matched here falls
                    // through and returns "PPA".
                    if (typeCode == "RV_NS") return String.Empty;
                }

                // Motorcycle products return "MC" only for the listed codes; other codes under MC
                // fall through to the final return, which gives the product code.
                if (productCode == "MC" && new[] { "MC", "GC", "ATV", "SNOW", "LSV", "DB", "MS", "ALT", "SEG" }.Any(element => element.Equals(typeCode))) return "MC";
                // Any code under the "CV" product returns "CV", and any other product code is
                // returned unchanged.
                if (productCode == "CV" && typeCode != "PPA") return "CV";
                return productCode;
            }
        }

        /// <summary>
        /// Supplies a question's answer as text, never returning null.
        /// </summary>
        private class QuestionAnswerValueResolver : IValueResolver<KeyValuePair<string, JToken>, EndorsementQuestion, string>
        {
            public string Resolve(KeyValuePair<string, JToken> source, EndorsementQuestion destination, string destMember, ResolutionContext context)
            {
                #region Answer resolution

                // AnswerText takes priority whenever the token exists, even when its value is
                // null; in that case the result is empty and AnswerBool is never read.
                var caAnswer = source.Value.SelectToken("AnswerText");
                if (caAnswer != null)
                    return caAnswer.Value<string>() ?? String.Empty;
                // When only AnswerBool exists, its boolean is returned as its string form, e.g.
                // "True"; with neither token present the answer is empty.
                caAnswer = source.Value.SelectToken("AnswerBool");
                if (caAnswer != null)
                    return caAnswer.Value<string>() ?? String.Empty;
                return String.Empty;

                #endregion Answer resolution
            }
        }

        #endregion MapResolvers
    }
}
