/*
 * Carries a company's id and name.
 */
using System;

namespace Get.AutoAddingDishData.DTOs
{
    public class Registration
    {
        public Guid CompanyId { get; set; }
        public string CompanyName { get; set; }
    }
}
