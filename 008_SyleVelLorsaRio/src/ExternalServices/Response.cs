using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace SyleVel.LorsaRio.ExternalServices
{
    public static class Response
    {
        /// <summary>
        /// Returns a stream for this <see cref="RestResponseObject"/>.
        /// </summary>
        /// <param name="source">This <see cref="RestResponseObject"/>.</param>
        public static Stream AsStream(this RestResponseObject source)
        {
            // Copies the buffer, so the stream never shares memory with the response.
            return new MemoryStream(source.RawData.ToArray());
        }

        /// <summary>
        /// Returns a stream for this <see cref="Span{T}"/>.
        /// </summary>
        /// <param name="source">This <see cref="Span{T}"/>.</param>
        public static Stream AsStream(this Span<byte> source)
        {
            // A Span cannot live on the heap, so its bytes are copied into an array the stream can
            // hold.
            return new MemoryStream(source.ToArray());
        }

        public static JsonReader ToJsonReader(this RestResponseObject source)
        {
            // Parses from a fresh copy each call, so repeated reads never see a consumed stream.
            return ToJsonReader(source.RawData.AsStream());
        }

        /// <summary>
        /// Converts this <see cref="Stream"/> to a <see cref="JsonTextReader"/>.
        /// </summary>
        public static JsonReader ToJsonReader(this Stream source)
        {
            // The StreamReader takes ownership of the stream; disposing the returned reader closes
            // both.
            return new JsonTextReader(new StreamReader(source));
        }

        /// <summary>
        /// Copies this <see cref="Stream"/> to a new array.
        /// </summary>
        public static byte[] ToArray(this Stream source)
        {
            // Needs a seekable stream with a known Length; a stream over two gigabytes overflows
            // the Int32 conversion.
            var arr = new byte[source.Length];
            var progress = 0;

            while (progress < source.Length)
            {
                var read = source.Read(arr, progress, Convert.ToInt32(source.Length) - progress);

                // A zero read means end of stream; without this break a short stream would loop
                // forever. Any unread tail stays zero.
                if (read == 0)
                {
                    break;
                }

                progress += read;
            }

            return arr;
        }
    }
}
