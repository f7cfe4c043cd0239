using System;

namespace Brarovo.Framework.Data
{
    /// <summary>Names a class or enum as a data class of the product's data model.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public sealed class DataClassAttribute : Attribute
    {
        public DataClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
