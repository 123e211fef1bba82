namespace CommonApi.InputValidators
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using lib.metOcean;

    /// <summary>
    /// What a failed rule's state names first: a numeric value or a label.
    /// </summary>
    public enum DtoProperty
    {
        Num,
        Label
    }

    /// <summary>
    /// Marks a validator of the generalized-stability upper thickness check, which requires the
    /// directional inputs to be empty.
    /// </summary>
    public interface IThicknessGenStabUpper
    {
    }

    public static class DtoUtility
    {
        /// <summary>
        /// True when some direction holds a value.
        /// </summary>
        public static bool HasNonSampleValue(List<MetOceanDirectionalInput> directionalInputs)
        {
            return directionalInputs != null && directionalInputs.Any(d =>
                d.CurrentDirection.HasValue || d.WaveDirection.HasValue || d.UcRpv.HasValue || d.HsRpv.HasValue ||
                d.TpRpv.HasValue);
        }
    }

    public static class SampleExtensions
    {
        /// <summary>
        /// The sample taken from a value, as text for a rule's state.
        /// </summary>
        public static string SampleSingle<T>(this IEnumerable<T> values, T sample)
        {
            return Convert.ToString(sample);
        }
    }
}
