/*
 * Session under an ApiKey that holds a secret, its salt, an iteration count and a nullable
 * DeletedDate.
 */
using System;
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Data.Api
{
    public class ApiSession
        : IDeletedDate
    {
        public string KeyID { get; set; }

        public ApiKey Key { get; set; }

        public string Secret { get; set; }

        public byte[] Salt { get; set; }

        public int Iterations { get; set; }

        public DateTime? DeletedDate { get; set; }

    }
}
