/*
 * Extends the data-layer Environment with a string ID, a Name, a CustomerID beside the Customer
 * object, and creator and deleter IDs. Unlike Customer, it has no updater ID.
 */
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Model.Environments
{
	public class Environment : CYTARIX.Data.Environments.Environment, Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
	{
        public string ID
        {
            get; 
			set;
        }

        public string Name
        {
	        get;
	        set;
        }

        public string CustomerID
		{
			get; set;
		}

		public Customers.Customer Customer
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
