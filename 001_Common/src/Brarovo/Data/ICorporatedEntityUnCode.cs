/*
 * Exposes one readable and writable string property, CEUncode, for implementing types.
 */
using JetBrains.Annotations;

namespace Brarovo.Data
{
    public interface ICorporatedEntityUnCode { string CEUncode {get;set;} }
}
