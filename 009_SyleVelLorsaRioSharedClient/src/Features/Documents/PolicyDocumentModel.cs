/*
 * Flat client model for one policy document entry, filled by FromBusinessEntity from a
 * PolicyDocsInfo; DocumentsService passes each listed summary document and contract through it.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents
{
    public class PolicyDocumentModel : IFromBusinessEntity<PolicyDocsInfo, PolicyDocumentModel>
    {
        public DateTime? EffectiveDate { get; set; }
        public string? Activity { get; set; }
        public string? FileLink { get; set; }
        public string? LibraryIndex { get; set; }
        public string? Data { get; set; }



        /// <summary>
        /// Copies each field under the same name except DataUrl, which lands in Data; EffectiveDate
        /// stays nullable, so an entry without a date keeps null.
        /// </summary>
        public static PolicyDocumentModel FromBusinessEntity(PolicyDocsInfo docInfo)
            => new PolicyDocumentModel
            {
                EffectiveDate = docInfo.EffectiveDate,
                Activity = docInfo.Activity,
                FileLink = docInfo.FileLink,
                LibraryIndex = docInfo.LibraryIndex,
                Data = docInfo.DataUrl
            };

    }
}
