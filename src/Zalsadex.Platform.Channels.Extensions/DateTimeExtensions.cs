using System;

namespace Zalsadex.Platform.Channels.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Whole seconds since 1970-01-01T00:00:00Z; a local or unspecified value is converted to
        /// UTC first.
        /// </summary>
        public static long GetUnixTime(this DateTime value)
        {
            return new DateTimeOffset(value).ToUnixTimeSeconds();
        }
    }
}
