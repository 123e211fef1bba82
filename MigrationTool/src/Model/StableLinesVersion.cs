namespace MigrationTool.Model
{
    /// <summary>
    /// The supported versions for reading StableLines files.
    /// Will juggle a bit with these numbers, so easier to
    /// decouple from any code that cares.
    /// </summary>
    public enum StableLinesVersion
    {
        /// <summary>
        /// Version 1504.14.0
        /// </summary>
        V15 = 0,

        /// <summary>
        /// Version 1705.?.?
        /// </summary>
        V17 = 1,
    }
}
