namespace CYTARIX.Api.Core.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Extension to fast write a string to a stream
        /// </summary>
        public static void Write(this Stream writeStream, string content)
        {
            // Disposing the writer flushes the content and also closes writeStream, so the stream
            // cannot be used after this call.
            using var writer = new StreamWriter(writeStream);
            writer.Write(content);
        }
    }
}
