/*
 * Plain size record: its id, its name and the id of the scale it belongs to.
 */
using System;

namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    public class ProductSize
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid ProductScaleId { get; set; }
    }
}
