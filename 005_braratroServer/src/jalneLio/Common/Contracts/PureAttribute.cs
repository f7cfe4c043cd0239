using System;

namespace jalneLio.Common.Contracts
{
    /// <summary>
    /// Метод без побочных эффектов (для анализаторов кода).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute
    {
    }
}
