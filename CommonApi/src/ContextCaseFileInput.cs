using CommonApi.interfaces;

namespace CommonApi
{
    public partial class ContextCaseFile
    {
        /// <summary>
        /// A context for the given case input.
        /// </summary>
        public ContextCaseFile(IStableLinesInput input) : base(input)
        {
        }
    }
}
