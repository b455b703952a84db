/*
 * Client BlobContainer with string ID and CustomerID, under the two IEncrypted interfaces.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Trace
{
    public class BlobContainer
        : global::CYTARIX.Data.Trace.BlobContainer, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }
    }
}
