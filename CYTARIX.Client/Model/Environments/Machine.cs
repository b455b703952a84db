/*
 * Extends the data-layer Machine with string keys, each paired with its linked object: CustomerID
 * with Customer, and EnvironmentID with Environment. It also adds its own ID and creator and
 * deleter IDs. Each pair is two independent properties, and nothing keeps them matching.
 */
using System;
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Model.Environments
{
	public class Machine : CYTARIX.Data.Environments.Machine, CYTARIX.Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
		public string ID
		{
			get; set;
		}

		public string CustomerID
		{
			get; set;
		}

		public CYTARIX.Client.Model.Customers.Customer Customer
		{
			get; set;
		}

		public string EnvironmentID
		{
			get; set;
		}

		public Environments.Environment Environment
		{
			get; set;
		}

		public string CreatedByID
		{
			get; set;
		}

		public string DeletedByID
		{
			get; set;
		}
	}
}
