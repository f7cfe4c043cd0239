/*
 * Serializable nomenclature entry implementing IProductInfo, with value equality over its eight
 * constructor fields. Category and IsDeleted carry no DataMember, so neither is serialized;
 * Category is also left out of Equals and GetHashCode, so two entries that differ only by category
 * compare equal.
 */
using System;
using System.Runtime.Serialization;
using Brarovo.Framework.Common;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;

namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    [DataContract]
    public class NomenclatureInfo : IProductInfo
    {
        [DataMember(IsRequired = true, Name = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Not a data member and not set by the constructor, so it stays null unless assigned.
        /// </summary>
        public string Category { get; set; }
        [DataMember(IsRequired = true, Name = "code")]
        public string Code { get; set; }
        [DataMember(IsRequired = true, Name = "type")]
        public NomenclatureInfoType Type { get; set; }
        [DataMember(IsRequired = false, Name = "warning")]
        public NomenclatureWarningType WarningType { get; set; }

        [DataMember(IsRequired = true, Name = "id")]
        public Guid Id { get; set; }
        [DataMember(IsRequired = false, Name = "categoryId")]
        public Guid? CategoryId { get; set; }
        [DataMember(IsRequired = false, Name = "productScaleId")]
        public Guid? ProductScaleId { get; set; }

        /// <summary>
        /// Only the Category and Size types drop the code: a product named Tea with code 001 shows
        /// "Tea (001)", while a category named Drinks shows "Drinks".
        /// </summary>
        public string DisplayName
            => Type.NotIn(NomenclatureInfoType.Category, NomenclatureInfoType.Size)
                ? Name + " (" + Code + ")"
                : Name;

        public bool IsDeleted { get; set; }

        public NomenclatureInfo(
            string name,
            string code,
            NomenclatureInfoType type,
            NomenclatureWarningType warningType,
            Guid id,
            Guid? categoryId,
            Guid? productScaleId,
            bool isDeleted
        )
        {
            Name = name;
            Code = code;
            Type = type;
            WarningType = warningType;
            Id = id;
            CategoryId = categoryId;
            ProductScaleId = productScaleId;
            this.IsDeleted = isDeleted;
        }

        public override bool Equals(object obj)
        {
            var another = obj as NomenclatureInfo;
            if (another == null)
                return false;

            // Cheap rejection first: equal field values give equal hashes, so differing hashes
            // prove inequality before any field is compared.
            if (GetHashCode() != another.GetHashCode())
                return false;

            if (!string.Equals(Name, another.Name))
                return false;
            if (Code != another.Code)
                return false;
            if (Type != another.Type)
                return false;
            if (WarningType != another.WarningType)
                return false;
            if (Id != another.Id)
                return false;
            if (CategoryId != another.CategoryId)
                return false;
            if (ProductScaleId != another.ProductScaleId)
                return false;
            if (IsDeleted != another.IsDeleted)
                return false;

            return true;
        }
        /// <summary>
        /// A null Name or Code hashes as the empty string, so null and "" hash alike even though
        /// Equals treats them as different; each field gets its own prime weight.
        /// </summary>
        public override int GetHashCode() =>
            (Name ?? string.Empty).GetHashCode() * 7 + (Code ?? string.Empty).GetHashCode() * 11 +
            Type.GetHashCode() * 13 + WarningType.GetHashCode() * 17 + Id.GetHashCode() * 19 + CategoryId.GetHashCode() * 23
            + ProductScaleId.GetHashCode() * 29 + IsDeleted.GetHashCode () * 31;
    }
}
