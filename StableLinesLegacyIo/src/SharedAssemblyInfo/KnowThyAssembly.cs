using System;
using System.Reflection;

namespace SharedAssemblyInfo
{
    // This file is shared between different VisualStudio solutions, project names should not be hard coded.
    internal static class KnowThyAssembly
    {
        internal static string ProductName
        {
            get
            {
                Type thisType = typeof(KnowThyAssembly);
                Assembly thisAssembly = thisType.Assembly;
                string assemblyName = thisAssembly.GetName().Name;
                return assemblyName;
            }
        }
    }
}
