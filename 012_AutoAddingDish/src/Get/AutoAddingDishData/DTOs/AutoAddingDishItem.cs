/*
 * One rule for automatically adding a dish: what to add, its optional size and amount, and,
 * through Type, whether it applies to a dish, a scale or the whole order.
 */
using System;
using Get.AutoAddingDishData.Enums;

namespace Get.AutoAddingDishData.DTOs
{
    public class AutoAddingDishItem
    {
        public int Id { get; set; }
        public Guid AddingDishId { get; set; }
        public Guid? AddingDishSizeId { get; set; }
        public decimal Amount { get; set; }
        public AutoAddingDishTypes Type { get; set; }
        public Guid? DishId { get; set; }
        public Guid? ScaleId { get; set; }
        public bool? ForEveryDish { get; set; }
        public bool Inside { get; set; }
    }
}
