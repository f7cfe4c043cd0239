using System;

namespace Brarovo.Framework.Data
{
    /// <summary>Marks a data class field that must not be null.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NotNullFieldAttribute : Attribute
    {
    }
}
