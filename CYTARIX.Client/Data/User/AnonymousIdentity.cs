/*
 * Client AnonymousIdentity adding DeletedByID and a string Id, spelled Id rather than the ID used
 * in the other types.
 */
using System;

namespace CYTARIX.Client.Data.User
{
    public class AnonymousIdentity : global::CYTARIX.Data.User.AnonymousIdentity
    {
        public String Id { get; set; }

        public String DeletedByID { get; set; }
    }
}
