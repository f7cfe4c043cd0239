/*
 * Wrapper of one result value, set once through init.
 */
namespace Brarovo.Data
{
    public sealed class ResultValue<T>
    {
        public ResultValue() { }

        public T R { get; init; }
    }
}
