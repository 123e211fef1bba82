namespace StableLinesLegacyIo.Conversion
{
    /// <summary>
    /// Prestabilization figures of a Version15 case: the limit of each margin, whether a margin
    /// reaches its limit, and the margin a case carries when it gave none.
    /// </summary>
    public class MlineVm
    {
        /// <summary>
        /// The limit of margin index (1 to 4) is the design stone factor for each of the first
        /// numberOfLayers margins, and 0 for a margin with no layer.
        /// </summary>
        public double GetPrestabilizedLimit(int numberOfLayers, double? designStoneFactor, int index)
        {
            return index <= numberOfLayers ? designStoneFactor ?? 0 : 0;
        }

        /// <summary>
        /// 1 when the margin reaches its limit (taut), 0 when it does not (slack), null when there is
        /// no margin or no layer.
        /// </summary>
        public double? GetState(double? margin, int numberOfLayers, double limit, double? densityStone,
            double? densityWater, double? tensionNominalStress, double? waveBuoyancyFactor, bool current)
        {
            if (margin == null || numberOfLayers <= 0)
                return null;

            return margin >= limit ? 1 : 0;
        }

        /// <summary>
        /// The margin given, or its limit when a layered margin was not given.
        /// </summary>
        public double? GetMargin(double? margin, int numberOfLayers, double limit, int index)
        {
            return index <= numberOfLayers ? margin ?? limit : margin;
        }
    }
}
