using System;

namespace DorraVia.ApiRefitInternalGenerated
{
    /// <summary>
    /// Marks the generated Refit classes so that a linker keeps them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    sealed class PreserveAttribute : Attribute
    {
    }
}
