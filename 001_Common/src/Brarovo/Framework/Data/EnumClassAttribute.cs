using System;

namespace Brarovo.Framework.Data
{
    /// <summary>Marks a class that plays the part of an enum (static instances, Parse, VALUES).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnumClassAttribute : Attribute
    {
    }
}
