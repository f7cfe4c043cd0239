/*
 * Compact stored form of a product with its modifiers, built for serialization with short member
 * names and EmitDefaultValue=false so that null, zero and false values are left out of the output.
 * Nested stored types copy API modifier DTOs field by field through static FromDto methods, and
 * simple and child modifiers also convert back through ToDto. The outer getters return empty
 * arrays instead of null, so readers never need a null check on the modifier lists.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Brarovo.Framework.Common;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;

namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    [DataContract]
    public class ProductWithModifiersPlain
    {
        [DataMember(EmitDefaultValue = false)]
        private readonly ProductInfoStored product;
        /// <summary>
        /// The arrays are replaced through the setters rather than filled in place; a null array is
        /// omitted when written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private SimpleModifierInfoStored[] modifiers;
        [DataMember(EmitDefaultValue = false)]
        private GroupModifierInfoStored[] groupModifiers;

        private ProductWithModifiersPlain()
        {
        }

        /// <summary>
        /// The product is fixed at construction and has no setter.
        /// </summary>
        public ProductWithModifiersPlain(ProductInfoStored product)
        {
            this.product = product;
        }

        public ProductInfoStored Product => product;

        public SimpleModifierInfoStored[] Modifiers
        {
            // Null reads back as a shared empty array, so after Modifiers is set to null,
            // Modifiers.Length is 0.
            get { return modifiers ?? Array.Empty<SimpleModifierInfoStored>(); }
            set { modifiers = value; }
        }

        public GroupModifierInfoStored[] GroupModifiers
        {
            get { return groupModifiers ?? Array.Empty<GroupModifierInfoStored>(); }
            set { groupModifiers = value; }
        }

        [DataContract]
        public class SimpleModifierInfoStored
        {
            /// <summary>
            /// Nullable, so only null is omitted and 0 is still written; for MinAmount and
            /// MaxAmount, by contrast, 0 is dropped and reads back as 0.
            /// </summary>
            [DataMember(Name = "da", EmitDefaultValue = false)]
            public int? DefaultAmount { get; set; }
            [DataMember(Name = "i", EmitDefaultValue = false)]
            public Guid ModifierId { get; set; }
            [DataMember(Name = "mi", EmitDefaultValue = false)]
            public int MinAmount { get; set; }
            [DataMember(Name = "ma", EmitDefaultValue = false)]
            public int MaxAmount { get; set; }
            /// <summary>
            /// Null is omitted but false is written, so null and false stay distinct after a round
            /// trip.
            /// </summary>
            [DataMember(Name = "r", EmitDefaultValue = false)]
            public bool? Required { get; set; }

            /// <summary>
            /// Copies the five fields one to one; source is dereferenced and must not be null.
            /// </summary>
            public static SimpleModifierInfoStored FromDto(SimpleModifierInfoDto source)
            {
                return new SimpleModifierInfoStored
                {
                    DefaultAmount = source.DefaultAmount,
                    ModifierId = source.ModifierId,
                    MinAmount = source.MinAmount,
                    MaxAmount = source.MaxAmount,
                    Required = source.Required,
                };
            }

            /// <summary>
            /// Inverse of FromDto, so going from DTO to stored and back keeps all five fields.
            /// </summary>
            public static SimpleModifierInfoDto ToDto(SimpleModifierInfoStored source)
            {
                return new SimpleModifierInfoDto
                {
                    DefaultAmount = source.DefaultAmount,
                    ModifierId = source.ModifierId,
                    MinAmount = source.MinAmount,
                    MaxAmount = source.MaxAmount,
                    Required = source.Required,
                };
            }
        }

        [DataContract]
        public class GroupModifierInfoStored
        {
            [DataMember(Name = "chr", EmitDefaultValue = false)]
            public bool? ChildModifiersHaveMinMaxRestrictions { get; set; }
            [DataMember(Name = "cm", EmitDefaultValue = false)]
            public System.Collections.Generic.List<ChildModifierInfoStored> ChildModifiers { get; set; }
            [DataMember(Name = "i", EmitDefaultValue = false)]
            public Guid ModifierId { get; set; }
            [DataMember(Name = "mi", EmitDefaultValue = false)]
            public int MinAmount { get; set; }
            [DataMember(Name = "ma", EmitDefaultValue = false)]
            public int MaxAmount { get; set; }
            [DataMember(Name = "r", EmitDefaultValue = false)]
            public bool? Required { get; set; }

            /// <summary>
            /// The child list is converted only when present: a null source list stays null through
            /// the ?. operator, and when the framework's IsNullOrEmpty check holds, the list is set
            /// to null so that no empty cm entry is written.
            /// </summary>
            public static GroupModifierInfoStored FromDto(GroupModifierInfoDto source)
            {
                var result = new GroupModifierInfoStored
                {
                    ChildModifiersHaveMinMaxRestrictions = source.ChildModifiersHaveMinMaxRestrictions,
                    ModifierId = source.ModifierId,
                    MinAmount = source.MinAmount,
                    MaxAmount = source.MaxAmount,
                    Required = source.Required,
                    ChildModifiers = source.ChildModifiers?.Select(ChildModifierInfoStored.FromDto).ToList(),
                };

                if (result.ChildModifiers.IsNullOrEmpty())
                {
                    result.ChildModifiers = null;
                }

                return result;
            }
        }

        [DataContract]
        public class ChildModifierInfoStored
        {
            [DataMember(Name = "h", EmitDefaultValue = false)]
            public bool? HideIfDefaultAmount { get; set; }
            [DataMember(Name = "da", EmitDefaultValue = false)]
            public int? DefaultAmount { get; set; }
            [DataMember(Name = "i", EmitDefaultValue = false)]
            public Guid ModifierId { get; set; }
            [DataMember(Name = "mi", EmitDefaultValue = false)]
            public int MinAmount { get; set; }
            [DataMember(Name = "ma", EmitDefaultValue = false)]
            public int MaxAmount { get; set; }
            [DataMember(Name = "r", EmitDefaultValue = false)]
            public bool? Required { get; set; }

            /// <summary>
            /// Copies all six fields; ToDto below copies the same six back.
            /// </summary>
            public static ChildModifierInfoStored FromDto(ChildModifierInfoDto source)
            {
                return new ChildModifierInfoStored
                {
                    HideIfDefaultAmount = source.HideIfDefaultAmount,
                    DefaultAmount = source.DefaultAmount,
                    ModifierId = source.ModifierId,
                    MinAmount = source.MinAmount,
                    MaxAmount = source.MaxAmount,
                    Required = source.Required,
                };
            }

            public static ChildModifierInfoDto ToDto(ChildModifierInfoStored source)
            {
                return new ChildModifierInfoDto
                {
                    HideIfDefaultAmount = source.HideIfDefaultAmount,
                    DefaultAmount = source.DefaultAmount,
                    ModifierId = source.ModifierId,
                    MinAmount = source.MinAmount,
                    MaxAmount = source.MaxAmount,
                    Required = source.Required,
                };
            }

            /// <summary>
            /// Nullable fields compare with lifted ==, so two nulls match and a null never matches
            /// a value.
            /// </summary>
            protected bool Equals(ChildModifierInfoStored other)
            {
                return HideIfDefaultAmount == other.HideIfDefaultAmount && DefaultAmount == other.DefaultAmount && ModifierId.Equals(other.ModifierId) && MinAmount == other.MinAmount && MaxAmount == other.MaxAmount && Required == other.Required;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Exact type check: an instance of a derived type never equals a base instance,
                // even when all fields match.
                if (obj.GetType() != this.GetType()) return false;
                return Equals((ChildModifierInfoStored) obj);
            }

            public override int GetHashCode()
            {
                // Multiplying by 397 overflows for large hashes, and unchecked lets the value wrap
                // even in checked builds. Null nullable fields hash as 0, and the int amounts are
                // mixed in directly.
                unchecked
                {
                    var hashCode = HideIfDefaultAmount.GetHashCode();
                    hashCode = (hashCode * 397) ^ DefaultAmount.GetHashCode();
                    hashCode = (hashCode * 397) ^ ModifierId.GetHashCode();
                    hashCode = (hashCode * 397) ^ MinAmount;
                    hashCode = (hashCode * 397) ^ MaxAmount;
                    hashCode = (hashCode * 397) ^ Required.GetHashCode();
                    return hashCode;
                }
            }
        }
    }
}
