using System;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Потокобезопасная ленивая инициализация, которая не запоминает исключение фабрики:
    /// после ошибки следующее обращение к Value пробует создать значение снова.
    /// </summary>
    public sealed class SafeLazy<T>
    {
        private readonly object syncRoot = new object();
        private Func<T> factory;
        private T value;
        private volatile bool created;

        public SafeLazy(Func<T> factory)
        {
            this.factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public T Value
        {
            get
            {
                if (created)
                {
                    return value;
                }
                lock (syncRoot)
                {
                    if (!created)
                    {
                        value = factory();
                        factory = null;
                        created = true;
                    }
                    return value;
                }
            }
        }
    }
}
