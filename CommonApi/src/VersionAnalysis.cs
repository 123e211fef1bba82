using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace CommonApi
{
    /// <summary>
    /// Reads versions from version enum member names such as V1_8_0 and from version strings such
    /// as 1.8.0.
    /// </summary>
    public static class VersionAnalysis
    {
        /// <summary>
        /// True when the string names a version that enum T holds, as a member name or as a
        /// version string; null or empty strings are not known.
        /// </summary>
        public static bool IsKnownVersion<T>(string rawString) where T : struct
        {
            var version = ToVersionObject(rawString);
            return version != null && ExistingVersions<T>().Contains(version);
        }

        /// <summary>
        /// True for a member name of the form V1_8_0: a V, then two to four numbers joined by
        /// underscores.
        /// </summary>
        public static bool HasVersionEnumPattern(string rawString)
        {
            return rawString != null && Regex.IsMatch(rawString, @"^V\d+(_\d+){1,3}$");
        }

        /// <summary>
        /// The versions of enum T's members that have the version pattern, in member order; an
        /// empty array when there are none.
        /// </summary>
        public static Version[] ExistingVersions<T>() where T : struct
        {
            return Enum.GetNames(typeof(T)).Where(HasVersionEnumPattern).Select(n => ToVersionObject(n)).ToArray();
        }

        /// <summary>
        /// Reads V1_8_0 or 1.8.0; null when the string is neither. With ignorePatch only the major
        /// and minor numbers are kept.
        /// </summary>
        public static Version ToVersionObject(string versionString, bool ignorePatch = false)
        {
            if (versionString == null)
                return null;
            var text = HasVersionEnumPattern(versionString) ? versionString.Substring(1).Replace('_', '.') : versionString;
            if (!Version.TryParse(text, out var version))
                return null;
            return ignorePatch ? new Version(version.Major, version.Minor) : version;
        }
    }
}
