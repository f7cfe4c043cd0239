/*
 * What an auto-added dish attaches to. The form uses these values as combo box indexes 0, 1 and 2.
 */
namespace Get.AutoAddingDishData.Enums
{
    public enum AutoAddingDishTypes
    {
        Dish,
        DishScale,
        Order
    }
}
