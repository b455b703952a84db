/*
 * Signals that a response of type TResponseType had no content. The message names that type; for
 * NullResponseException<AnalysisReport> it reads "Response type AnalysisReport content not
 * defined."
 */
using System;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class NullResponseException<TResponseType> : ApiClientException
    {
        public NullResponseException()
            : base(DefaultMessage)
        {
        }

        public NullResponseException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }

        protected NullResponseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        private static string DefaultMessage => $"Response type {typeof(TResponseType).Name} content not defined.";
    }
}
