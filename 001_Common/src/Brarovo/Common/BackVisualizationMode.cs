namespace Brarovo.Common
{
    /// <summary>
    /// Дополнительно определяет варианты использования продуктов - сеть, франчайздинг
    /// </summary>
    public enum BackVisualizationMode
    {
        /// <summary>
        /// Values start at 1, so a default-initialized field holds 0, which names no member.
        /// </summary>
        RMS = 1,

        CHAIN = 2
    }
}
