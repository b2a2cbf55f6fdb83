using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace SyleVel.Core
{
    /// <summary>
    /// A static class for retrieving the application information
    /// </summary>
    public static class ApplicationInformation
    {
        private static Assembly s_executingAssembly;
        private static Version s_executingAssemblyVersion;

        /// <summary>
        /// Gets the currently running assembly
        /// </summary>
        public static Assembly ExecutingAssembly
        {
            get
            {
                // Caches the entry assembly on first access. A null result is not cached, so it is
                // queried again next time.
                return s_executingAssembly ?? (s_executingAssembly = Assembly.GetEntryAssembly());
            }
        }

        /// <summary>
        /// Gets the currently running assembly version
        /// </summary>
        public static Version ExecutingAssemblyVersion
        {
            get
            {
                return s_executingAssemblyVersion ?? (s_executingAssemblyVersion = ExecutingAssembly.GetName().Version);
            }
        }

        /// <summary>
        /// Retrieves the linker timestamp from an assembly
        /// </summary>
        /// <param name="assembly">The assembly to read</param>
        /// <returns>The timestamp of the linker, null if there is no assembly</returns>
        public static DateTimeOffset? RetrieveLinkerTimestamp(Assembly assembly)
        {
            // Blocks the caller until the read finishes. Failures arrive wrapped in an
            // AggregateException.
            return RetrieveLinkerTimestampAsync(assembly).Result;
        }

        /// <summary>
        /// Retrieves the linker timestamp from an assembly
        /// </summary>
        /// <param name="assembly">The assembly to read</param>
        /// <returns>The timestamp of the linker, null if there is no assembly</returns>
        public static Task<DateTimeOffset?> RetrieveLinkerTimestampAsync(Assembly assembly)
        {
            if (assembly == null)
            {
                return Task.FromResult<DateTimeOffset?>(null);
            }

            return RetrieveLinkerTimestampAsync(assembly.Location);
        }

        /// <summary>
        /// Retrieves the linker timestamp from a file
        /// </summary>
        /// <param name="filePath">The path of the file to read</param>
        /// <returns>The timestamp of the linker, null if there is no path</returns>
        public static DateTimeOffset? RetrieveLinkerTimestamp(string filePath)
        {
            return RetrieveLinkerTimestampAsync(filePath).Result;
        }

        /// <summary>
        /// Retrieves the linker timestamp from a file
        /// </summary>
        /// <param name="filePath">The path of the file to read</param>
        /// <returns>The timestamp of the linker, null if there is no path</returns>
        public static async Task<DateTimeOffset?> RetrieveLinkerTimestampAsync(string filePath)
        {
            if (filePath == null)
            {
                return null;
            }
            // Only the first 2048 bytes are read, so the PE header must start within them. If
            // pEOffset + 12 is past the buffer, ToInt32 throws.
            var buffer = new byte[2048];

            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                await fileStream.ReadAsync(buffer, 0, 2048).ConfigureAwait(false);
            }

            // Offset 60 of the DOS header holds the file offset of the PE signature. The signature
            // is 4 bytes, then Machine and NumberOfSections take 2 bytes each, so the linker
            // TimeDateStamp sits 8 bytes past it.
            int pEOffset = BitConverter.ToInt32(buffer, 60);
            int linkerTimestamp = BitConverter.ToInt32(buffer, pEOffset + 8);

            // The base is midnight 1970-01-01 at the local offset, then moved forward by that
            // offset again. At +02:00 this gives 1970-01-01 02:00 +02:00.
            DateTimeOffset bareResult = new DateTimeOffset(1970, 1, 1, 0, 0, 0, DateTimeOffset.Now.Offset) + DateTimeOffset.Now.Offset;
            // The timestamp counts seconds since the Unix epoch. For example, 86400 gives one day
            // after the base value.
            return bareResult.AddSeconds(linkerTimestamp);
        }

        /// <summary>
        /// Gets the file version of an assembly
        /// </summary>
        /// <param name="assembly">The assembly</param>
        /// <returns>The file version</returns>
        public static string GetAssemblyFileVersion(Assembly assembly)
        {
            if (assembly == null)
            {
                return null;
            }
            AssemblyFileVersionAttribute fileVersion = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();

            if (fileVersion == null)
            {
                // An empty string means the attribute is absent, while null means no assembly was
                // given.
                return string.Empty;
            }

            return fileVersion.Version;
        }
    }
}
