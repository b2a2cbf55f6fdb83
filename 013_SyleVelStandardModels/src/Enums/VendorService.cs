/*
 * Lists the vendor services as static VendorServiceEnum values, with no display table or lookup
 * method.
 */
namespace SyleVel.Standard.Models.Enums
{
    public static class VendorService
    {
        /// <summary>
        /// Default is a literal string and carries DefaultEnumStringValue.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly VendorServiceEnum Default = "Default";

        /// <summary>
        /// nameof gives the field's own name as the string, so Prefill holds "Prefill"; renaming
        /// any of these fields changes its stored value as well, and anything that compares against
        /// the old string will stop matching.
        /// </summary>
        public static readonly VendorServiceEnum Prefill = nameof(Prefill);
        public static readonly VendorServiceEnum MVR = nameof(MVR);
        public static readonly VendorServiceEnum CLUE = nameof(CLUE);
        public static readonly VendorServiceEnum CVCLUE = nameof(CVCLUE);
        public static readonly VendorServiceEnum CreditActionCode = nameof(CreditActionCode);
        public static readonly VendorServiceEnum MembershipValidation = nameof(MembershipValidation);
        public static readonly VendorServiceEnum AddressValidation = nameof(AddressValidation);
        public static readonly VendorServiceEnum ESignature = nameof(ESignature);
        public static readonly VendorServiceEnum VHR = nameof(VHR);
        public static readonly VendorServiceEnum ZipLookup = nameof(ZipLookup);
        public static readonly VendorServiceEnum APLUS = nameof(APLUS);
        public static readonly VendorServiceEnum AplusDetail = nameof(AplusDetail);
        public static readonly VendorServiceEnum CreditService = nameof(CreditService);
        public static readonly VendorServiceEnum AllocatorAgent = nameof(AllocatorAgent);
        public static readonly VendorServiceEnum EmailValidate = nameof(EmailValidate);
        public static readonly VendorServiceEnum TruckingRisk = nameof(TruckingRisk);
        public static readonly VendorServiceEnum TrueRisk = nameof(TrueRisk);
        public static readonly VendorServiceEnum DHI = nameof(DHI);
    }
}
