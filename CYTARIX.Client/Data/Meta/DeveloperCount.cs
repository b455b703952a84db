/*
 * Client DeveloperCount that adds only a string ID property.
 */
using System;

namespace CYTARIX.Client.Data.Meta
{
    public class DeveloperCount
        : global::CYTARIX.Data.Meta.DeveloperCount
    {
        public String ID { get; set; }
    }
}
