/*
 * Client ContactStatus that adds only a string ID property.
 */
using System;

namespace CYTARIX.Client.Data.Meta
{
    public class ContactStatus
        : global::CYTARIX.Data.Meta.ContactStatus
    {
        public String ID { get; set; }
    }
}
