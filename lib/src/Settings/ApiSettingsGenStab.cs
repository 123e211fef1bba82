using System.Runtime.CompilerServices;

namespace lib.Settings
{
    /// <summary>
    /// Settings shared by the generalized-stability calculators.
    /// </summary>
    public static class ApiSettingsGenStab
    {
        public static string MainDllVersion { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
