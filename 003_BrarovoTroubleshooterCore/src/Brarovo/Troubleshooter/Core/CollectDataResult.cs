/*
 * Pairs an output file name with the stream holding its content. The constructor throws
 * ArgumentNullException if either is null, and both properties are set only there.
 */
using System;
using System.IO;

namespace Brarovo.Troubleshooter.Core
{
    public sealed class CollectDataResult
    {
        public string OutputFileName { get; private set; }
        public Stream OutputFileStream { get; private set; }

        public CollectDataResult(string outputFileName, Stream outputFileStream)
        {
            if(outputFileName == null) throw new ArgumentNullException("outputFileName");
            if(outputFileStream == null) throw new ArgumentNullException("outputFileStream");

            OutputFileName = outputFileName;
            OutputFileStream = outputFileStream;
        }
    }
}
