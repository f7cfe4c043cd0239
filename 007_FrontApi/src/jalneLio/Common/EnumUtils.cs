using System;

namespace jalneLio.Common
{
    public static class EnumUtils
    {
        /// <summary>
        /// The value of another enum with the same name.
        /// </summary>
        public static TTo Convert<TFrom, TTo>(TFrom value) where TFrom : struct where TTo : struct
        {
            return (TTo)Enum.Parse(typeof(TTo), value.ToString());
        }
    }
}
