using System;
using JetBrains.Annotations;
using Brarovo.Framework.Data;

namespace Brarovo.Data 
{

    /// <summary>
    /// Уникальный ключ позиции документа.
    /// </summary>
    [DataClass("ProductKey")]
    public class ProductKey 
    {
        /// <summary>
        /// Склад.
        /// </summary>
        private Store store;
        
        /// <summary>
        /// Продукт.
        /// </summary>
        [NotNull]
        private Product product;

        /// <summary>
        /// Типоразмер продукта.
        /// </summary>
        private ProductSize productSize;

        /// <summary>
        /// Амортизационный коэффициент.
        /// </summary>
        [HasDefaultValue]
        private decimal amountFactor;

        /// <summary>
        /// Конструктор для SQL-Net.
        /// </summary>
        protected ProductKey() {}

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="store">Склад.</param>
        /// <param name="product">Продукт.</param>
        /// <param name="productSize">Типоразмер продукта.</param>
        /// <param name="amountFactor">Амортизационный коэффициент.</param>
        public ProductKey(Store store, Product product, ProductSize productSize, decimal amountFactor) 
        {
            // Store and product size may be null; no argument is checked here, including product.
            this.store = store;
            this.product = product;
            this.productSize = productSize;
            this.amountFactor = amountFactor;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="product">Продукт.</param>
        /// <param name="amountFactor">Амортизационный коэффициент.</param>
        public ProductKey(Product product, decimal amountFactor)
        {
            // Store and product size stay null here, so this key identifies only the product and
            // the amount factor.
            this.product = product;
            this.amountFactor = amountFactor;
        }

        /// <summary>
        /// Склад.
        /// </summary>
        public Store Store
        {
            get { return store; }
            set { store = value; }
        }

        /// <summary>
        /// Продукт.
        /// </summary>
        [NotNull]
        public Product Product
        {
            get { return product; }
            set
            {
                // The NotNull attribute is only an annotation, so this check is what rejects a
                // null product at runtime, and only through the setter.
                if (value == null)
                    throw new ArgumentNullException("value", "Unable to assign null to property marked as NotNull");
                product = value;
            }
        }

        /// <summary>
        /// Типоразмер продукта.
        /// </summary>
        public ProductSize ProductSize
        {
            get { return productSize; }
            set { productSize = value; }
        }
        
        /// <summary>
        /// Амортизационный коэффициент.
        /// </summary>
        public Decimal AmountFactor
        {
            // Any decimal is accepted, including zero and negative values.
            get { return amountFactor; }
            set { amountFactor = value;}
        }
    }
}
