/*
 * Contract giving implementers a string TraceFileID property.
 */
using System;

namespace CYTARIX.Client.Data.Analysis
{
    public interface IEncryptedTraceFile
    {
        String TraceFileID { get; set; }
    }
}
