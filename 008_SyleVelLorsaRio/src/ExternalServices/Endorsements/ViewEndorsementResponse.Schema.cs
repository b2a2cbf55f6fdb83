/*
 * Keeps, inside the partial ViewEndorsementResponse, dotted path strings into a response's bundle
 * document; each one is built from BundlePath, directly or through ProductPath, so changing the
 * root moves them all.
 */
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        private static class Schema
        {
            /// <summary>
            /// Static readonly fields start in the order they are written, so BundlePath must stay
            /// above ProductPath; placed lower, ProductPath would be built with an empty bundle
            /// part.
            /// </summary>
            public static readonly string BundlePath = ".Value.BundleDocument";
            /// <summary>
            /// Reaches only the first product, giving
            /// .Value.BundleDocument.Payload.Products[0].Product.
            /// </summary>
            public static readonly string ProductPath = $"{BundlePath}.Payload.Products[0].Product";

            public static readonly string CorePath = $"{ProductPath}.Core";
            public static readonly string IdPath = $"{BundlePath}.Id";
            /// <summary>
            /// This and the later Core fields spell out the Core segment rather than using
            /// CorePath, which yields the same prefix.
            /// </summary>
            public static readonly string PolicyIdPath = $"{ProductPath}.Core.PolicyID";
            public static readonly string AutosPath = $"{ProductPath}.Autos";
            public static readonly string DriversPath = $"{ProductPath}.Drivers";
            public static readonly string UwAnswersPath = $"{ProductPath}.UWAnswers";
            public static readonly string FirmIdPath = $"{ProductPath}.Core.FirmID";
            public static readonly string CustomerGroupPath = $"{ProductPath}.Core.CustomerGroup";
            public static readonly string ProductCodePath = $"{ProductPath}.Core.Product";
            public static readonly string ProductVersionPath = $"{ProductPath}.Core.ProductVersion";
            public static readonly string RatingDatePath = $"{ProductPath}.Core.RatingDate";
            /// <summary>
            /// Although it lacks the Path suffix, this also holds a path, ending in
            /// SubData.InsState.
            /// </summary>
            public static readonly string StateAbbreviation = $"{ProductPath}.SubData.InsState";
            public static readonly string EndorsementHistoriesPath = $"{ProductPath}.EndmtHistories";
            public static readonly string GaragingAddressesPath = $"{ProductPath}.GaragingAddresses";
        }
    }
}
