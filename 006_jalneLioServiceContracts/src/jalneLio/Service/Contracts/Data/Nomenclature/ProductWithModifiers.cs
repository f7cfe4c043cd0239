/*
 * Serializable product with its simple and group modifiers keyed by Guid; both dictionaries start
 * empty and are exposed as the same instances, so callers fill them in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;

namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    [DataContract]
    public class ProductWithModifiers
    {
        [DataMember]
        private readonly ProductInfo product;
        [DataMember]
        private readonly Dictionary<Guid, SimpleModifierInfoDto> modifiers = new Dictionary<Guid, SimpleModifierInfoDto>();
        [DataMember]
        private readonly Dictionary<Guid, GroupModifierInfoDto> groupModifiers = new Dictionary<Guid, GroupModifierInfoDto>();

        /// <summary>
        /// Parameterless constructor kept private for serializers, so code outside the class must
        /// supply a product.
        /// </summary>
        private ProductWithModifiers()
        {
        }

        public ProductWithModifiers(ProductInfo product)
        {
            this.product = product;
        }

        public ProductInfo Product => product;

        public Dictionary<Guid, SimpleModifierInfoDto> Modifiers => modifiers;

        public Dictionary<Guid, GroupModifierInfoDto> GroupModifiers => groupModifiers;
    }
}
