using System;

namespace Brarovo.Framework.Data
{
    /// <summary>Marks a data class field that has a default value.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HasDefaultValueAttribute : Attribute
    {
    }
}
