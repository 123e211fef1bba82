/*
 * Carries a licensing failure as an exception, holding a numeric result and a FlexLM code
 * alongside short and detailed error text. All four values are fixed at construction and exposed
 * read-only.
 */
using System;

namespace MELVENIX.One.Licensing
{
    public class LicensingException : Exception
    {
        private readonly long _result;
        private readonly long _flexLMCode;

        /// <summary>
        /// The detailed text is passed to the base constructor, so Message and DetailedErrorInfo
        /// return the same string.
        /// </summary>
        public LicensingException(long result, long flexLMCode, string basicErrorInfo, string detailedErrorInfo) : base(detailedErrorInfo)
        {
            this.BasicErrorInfo = basicErrorInfo;
            this.DetailedErrorInfo = detailedErrorInfo;
            _result = result;
            _flexLMCode = flexLMCode;
        }

        public string BasicErrorInfo { get; private set; }
        public string DetailedErrorInfo { get; private set; }
        public long Result { get { return _result; } }
        public long FlexLMCode { get { return _flexLMCode; } }
    }
}
