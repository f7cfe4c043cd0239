using System;

namespace Brarovo.Framework.Attributes.JetBrains
{
    /// <summary>Marks a member used implicitly (by reflection or serialization).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
