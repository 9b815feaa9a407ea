/*
 * Immutable description of a downloadable release: file name, source URL, version, byte size and
 * SHA-256 hash.
 */
using System;

namespace Velrero.Launcher
{
    public record Release
    {
        public string FileName { get; init; }
        public string Url { get; init; }
        public string Version { get; init; }
        public long Size { get; init; }
        public string Sha256 { get; init; }
    }
}
