using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    #region ComboCategory

    /// <summary>
    /// Категория комбо-акции.
    /// </summary>
    [DataContract]
    public class ComboCategory
    {
        /// <summary>
        /// Guid категории.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Имя категории.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Признак того, что категория удалена.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // IsDeleted is left out of the text.
            return $@"Id:{Id}, Name:{Name}";
        }
    }

    #endregion
}
