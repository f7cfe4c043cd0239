/*
 * Collects the links of uploaded files and the errors of failed ones.
 */
using System.Collections.Generic;

namespace midaRex.Pos.Synchronization.Helpers
{
    public class UploadResult
    {
        public List<string> Paths { get; } = new List<string>();
        public List<string> Errors { get; } = new List<string>();
    }
}
