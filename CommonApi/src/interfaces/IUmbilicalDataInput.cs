namespace CommonApi.interfaces
{
    /// <summary>
    /// Umbilical input: the common cross-section values and the umbilical's own density.
    /// </summary>
    public interface IUmbilicalDataInput : ICommonCrossSectionInput
    {
        double? UmbilicalDensity { get; }
    }
}
