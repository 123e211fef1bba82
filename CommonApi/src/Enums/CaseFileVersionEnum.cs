using Newtonsoft.Json;

namespace CommonApi.Enums
{
    /// <summary>
    /// The numeric values are fixed so that saved files keep mapping to the same version;
    /// reordering would misread them.
    /// </summary>
    [JsonConverter(typeof(CaseFileVersionEnumConverter))]
    public enum CaseFileVersionEnum
    {
        V1_5_0 = 1,
        V1_7_0 = 2,
        V1_8_0 = 3,
        Unknown = 4,
        Invalid = 5,
        v2 = 6,
        // Legacy file generations; the member name is what a legacy text file holds.
        Version15 = 7,
        Version16 = 8,
        Version17 = 9,
        Version18 = 10
    }
}
