/*
 * Describes a REST response as a fault flag, a reason phrase, the raw bytes as a span, and a
 * parsed envelope. The envelope carries a correlation id, read-only errors, a mutable message
 * collection and a success flag.
 */
namespace SyleVel.LorsaRio.ExternalServices
{
    using System;
    using System.Collections.Generic;

    public interface IRestResponse : IEquatable<IRestResponse>
    {
        bool IsFaulted { get; }

        string ReasonPhrase { get; }

        Span<byte> RawData { get; }

        IRestResponseEnvelope Envelope { get; }
    }

    public interface IRestResponseEnvelope
    {
        Guid CorrelationId { get; }

        IReadOnlyCollection<string> Errors { get; }

        bool IsSuccessful { get; }

        ICollection<string> Messages { get; }
    }
}
