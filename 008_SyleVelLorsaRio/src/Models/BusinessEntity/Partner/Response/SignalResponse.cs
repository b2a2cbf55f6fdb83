/*
 * Lists session signals, each an identifier and a name, together with a success flag and messages;
 * both lists start empty rather than null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Response
{
    public class SessionSignal
    {
        public string SignalId { get; set; }
        public string Name { get; set; }
    }

    public class SignalResponse : IBaseResponse
    {
        public bool Successful { get; set; }
        public IList<SessionSignal> SessionSignals { get; set; } = new List<SessionSignal>();
        public List<string> Messages { get; set; } = new List<string>();
    }
}
