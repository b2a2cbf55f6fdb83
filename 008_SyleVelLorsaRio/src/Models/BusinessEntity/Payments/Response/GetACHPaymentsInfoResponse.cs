/*
 * Holds a list of bank account records, each with two sequence numbers, an institution, an account
 * type code, a name and the last four account digits; payLoad stays null until assigned.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response
{
    public class GetACHPaymentsInfoResponse
    {
        public List<Payload> payLoad { get; set; }
    }

    public class Payload
    {
        public int echeckPrePostSeq { get; set; }
        public int acctRecPrePostSeq { get; set; }
        public string financialInstitution { get; set; }
        public int accountType { get; set; }
        public string nameOnAccount { get; set; }
        public string accountNumberLastFour { get; set; }
    }
}
