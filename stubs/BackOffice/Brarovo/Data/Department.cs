// Stand-in for the back-office host (not rebuilt here): the company's department (from BackOfficeData.json).
using System;

namespace Brarovo.Data
{
    public class Department
    {
        public Guid Id { get; set; }
    }
}
