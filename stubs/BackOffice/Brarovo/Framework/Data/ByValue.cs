// Stand-in for the back-office host (not rebuilt here): an entity sent by value to a host service.
namespace Brarovo.Framework.Data
{
    public class ByValue<T>
    {
        public ByValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
