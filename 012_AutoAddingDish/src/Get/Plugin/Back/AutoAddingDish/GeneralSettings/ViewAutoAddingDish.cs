/*
 * Turns stored auto-adding dish records into flat display rows for the settings screen. For each
 * record it looks up product, size and scale names by id in the full product and scale lists, and
 * maps the record type to a display label. A record that throws while being converted is reported
 * in a message box and left out, and the remaining records are still converted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Get.AutoAddingDishData.DTOs;
using Get.AutoAddingDishData.Enums;
using Brarovo.Framework.Data;
using Newtonsoft.Json;
using System;

namespace Get.Plugin.Back.AutoAddingDish.GeneralSettings
{
    public class ViewAutoAddingDish
    {
        public int Id { get; set; }
        public string AddingDishName { get; set; }
        public string AddingSizeName { get; set; }
        public decimal Amount { get; set; }
        public string Type { get; set; }
        public string DishName { get; set; }
        public string ScaleName { get; set; }
        public bool ForEveryDish { get; set; }



        /// <summary>
        /// Returns a new list whose order follows the input; null or empty input gives an empty
        /// list without querying the entity manager.
        /// </summary>
        public static List<ViewAutoAddingDish> Convert(List<AutoAddingDishItem> skAutoAddingDishes)
        {
            if (skAutoAddingDishes == null || skAutoAddingDishes.Count == 0)
                return new List<ViewAutoAddingDish>();

            // Both full lists are loaded once here, and every record's name lookups run against
            // them.
            var skDishes = EntityManager.INSTANCE.GetAll<Brarovo.Data.Product>();
            var skScales = EntityManager.INSTANCE.GetAll<Brarovo.Data.ProductScale>();

            var vAutoAddingDishes = new List<ViewAutoAddingDish>();
            // Records with Id 0 are skipped and produce no row.
            foreach (var skAutoAddingDish in skAutoAddingDishes.Where(x => x.Id != 0))
            {
                try
                {
                    var skAddingDish = skDishes.FirstOrDefault(x => x.Id == skAutoAddingDish.AddingDishId);

                    var vAutoAddingDish = new ViewAutoAddingDish
                    {
                        Id = skAutoAddingDish.Id,
                        AddingDishName = skAddingDish?.NameLocal
                    };


                    // Without a size id, AddingSizeName keeps its default null.
                    if (skAutoAddingDish.AddingDishSizeId.HasValue)
                    {
                        try
                        {
                            // A size name is shown only when the adding dish has more than one
                            // size. With sizes A and B and a size id matching B, the row shows B's
                            // name; with a single size, or a missing product, it stays null.
                            if (skAddingDish != null && skAddingDish.ProductSizes != null &&
                                skAddingDish.ProductSizes.Count() > 1)
                            {
                                var skAddingSize =
                                    skAddingDish.ProductSizes.FirstOrDefault(x => x.Id == skAutoAddingDish.AddingDishSizeId);
                                if (skAddingSize != null)
                                    vAutoAddingDish.AddingSizeName = skAddingSize.NameLocal;
                            }
                            else
                            {
                                vAutoAddingDish.AddingSizeName = null;
                            }
                        }
                        catch (Exception)
                        {
                            // A failed size lookup clears only the size name, so the row is still
                            // added.
                            vAutoAddingDish.AddingSizeName = null;
                        }

                    }




                    // No DishId gives an empty string; an id that matches no product gives null.
                    vAutoAddingDish.DishName = skAutoAddingDish.DishId.HasValue ? skDishes.FirstOrDefault(x => x.Id == skAutoAddingDish.DishId)?.NameLocal : "";
                    // A scale name is resolved only for DishScale records that carry a ScaleId;
                    // all other records get an empty string.
                    vAutoAddingDish.ScaleName = (skAutoAddingDish.ScaleId.HasValue && skAutoAddingDish.Type == AutoAddingDishTypes.DishScale) ? skScales.FirstOrDefault(x => x.Id == skAutoAddingDish.ScaleId)?.NameLocal : "";

                    // Any type outside the three handled cases keeps this label.
                    var type = "NaN";

                    switch (skAutoAddingDish.Type)
                    {
                        case AutoAddingDishTypes.Dish:
                            type = "Для блюда";
                            break;
                        case AutoAddingDishTypes.DishScale:
                            type = "Для шкалы";
                            break;
                        case AutoAddingDishTypes.Order:
                            type = "На весь заказ";
                            break;
                    }

                    vAutoAddingDish.Type = type;

                    vAutoAddingDish.Amount = skAutoAddingDish.Amount;

                    // A missing ForEveryDish value is shown as false.
                    vAutoAddingDish.ForEveryDish = skAutoAddingDish.ForEveryDish.HasValue ? skAutoAddingDish.ForEveryDish.Value : false;

                    vAutoAddingDishes.Add(vAutoAddingDish);


                }
                catch (Exception ex)
                {
                    // The dialog shows the record as JSON plus the exception.
                    MessageBox.Show($"{JsonConvert.SerializeObject(skAutoAddingDish)}\n{ex}");
                }

            }

            return vAutoAddingDishes;
        }

    }



}
