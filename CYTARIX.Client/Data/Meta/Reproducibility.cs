/*
 * Client Reproducibility that adds only a string ID property.
 */
using System;

namespace CYTARIX.Client.Data.Meta
{
    public class Reproducibility
        : global::CYTARIX.Data.Meta.Reproducibility
    {
        public String ID { get; set; }
    }
}
