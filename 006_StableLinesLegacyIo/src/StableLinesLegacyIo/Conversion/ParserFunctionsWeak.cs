using System;
using CommonApi.Enums;
using Microsoft.CSharp.RuntimeBinder;

namespace StableLinesLegacyIo.Conversion
{
    /// <summary>
    /// Object-typed wrappers over ParserFunctions. Any exception, including a non-string argument
    /// failing the cast, returns null.
    /// </summary>
    public static class ParserFunctionsWeak
    {
        public static object ToBoolWeak(object value)
        {
            try
            {
                string conv = (string)value;
                bool? result = ParserFunctions.ToBoolExtended(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A null argument passes the cast and reaches the enum parser, which yields the enum
        /// default, not null.
        /// </summary>
        public static object ToCrossSectionWeak(object value)
        {
            try
            {
                string conv = (string)value;
                lib.enums.CrossSection? result = ParserFunctions.ParseCrossSectionInputOption(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public static object ToDesignConditionWeak(object value)
        {
            try
            {
                string conv = (string)value;
                lib.enums.DesignCondition? result = ParserFunctions.ParseDesignCondition(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public static object ToSoilTypeWeak(object value)
        {
            try
            {
                string conv = (string)value;
                lib.enums.SoilType? result = ParserFunctions.ParseSoilType(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public static object ToStabilityModelWeak(object value)
        {
            try
            {
                string conv = (string)value;
                lib.enums.StabilityCriterion? result = ParserFunctions.ParseStabilityCriterion(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The "as" cast turns a non-string into null. A wrong-typed argument therefore gives the
        /// enum default here instead of the null the other wrappers return.
        /// </summary>
        public static object ToStableLinesVersionWeak(object value)
        {
            try
            {
                var conv = value as string; // Null check
                StableLinesVersionEnum? result = ParserFunctions.ParseStableLinesVersion(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public static object ToCaseFileVersionWeak(object value)
        {
            try
            {
                string conv = (string)value;
                CaseFileVersionEnum? result = ParserFunctions.ParseCaseFileVersion(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Text that names no material gives null, so a caller can fall back to another cell.
        /// </summary>
        public static object ToTensionMaterialWeak(object value)
        {
            return value is string s && Enum.TryParse(s, out lib.enums.SlTensionMaterial material) ? material : null;
        }

        /// <summary>
        /// Returns the boxed T, so text that does not parse gives default(T) rather than null.
        /// </summary>
        public static object GenericEnumParserWeak<T>(object value) where T : struct
        {
            try
            {
                string conv = (string)value;
                T result = ParserFunctions.GenericEnumParser<T>(conv);
                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }
    }
}
