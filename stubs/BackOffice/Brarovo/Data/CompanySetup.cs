// Stand-in for the back-office host (not rebuilt here): the company the back office runs for (from BackOfficeData.json).
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class CompanySetup
    {
        public static readonly CompanySetup INSTANCE = EntityManager.INSTANCE.Seed["CompanySetup"].ToObject<CompanySetup>();

        public Department Department { get; set; }

        public string CompanyName { get; set; }
    }
}
