namespace Brarovo.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface for record with egais marks.
    /// </summary>
    public interface IRecordWithEgaisMarks
    {
        /// <summary>
        /// EGAIS marks.
        /// </summary>
        List<EgaisMark> Marks { get; }

        /// <summary>
        /// Position number.
        /// </summary>
        int Num { get; }
    }
}
