/*
 * Paths and Errors string lists for a database upload; the constructor stores the given list
 * references as they are.
 */
using System.Collections.Generic;

namespace Quarimex.Server.Contracts.Data.Synchronize.PosToMain
{
    public class UploadedDatabase
    {
        public UploadedDatabase(List<string> paths, List<string> errors)
        {
            Paths = paths;
            Errors = errors;
        }

        public List<string> Paths { get; set; }
        public List<string> Errors { get; set; }
    }
}
