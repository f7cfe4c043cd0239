/*
 * Lets implementing types expose a readable and writable NumerationCaption string.
 */
using JetBrains.Annotations;

namespace Brarovo.Data
{
    public interface IDocumentNumerationProps { string NumerationCaption { get; set; } }
}
