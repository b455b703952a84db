/*
 * Client ContactHelp that adds only a string ID property.
 */
using System;

namespace CYTARIX.Client.Data.Meta
{
    public class ContactHelp
        : global::CYTARIX.Data.Meta.ContactHelp
    {
        public String ID { get; set; }
    }
}
