using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// A state or province, keyed by its code.
    /// </summary>
    public class State : IStringEntityID, IEntityName
    {
        /// <summary>
        /// The code of up to three characters.
        /// </summary>
        public string ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The conventional abbreviation of the name, such as "Ala.".
        /// </summary>
        public string Standard { get; set; }
    }
}
