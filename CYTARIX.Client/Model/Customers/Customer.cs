/*
 * Extends the data-layer Customer with string keys, each paired with its linked object:
 * AccountOwnerUserID with the AccountOwner identity, and AddressID with the Address. It also adds
 * its own ID and creator, updater and deleter IDs.
 */
using CYTARIX.Client.Model.User;

namespace CYTARIX.Client.Model.Customers
{
	public class Customer : CYTARIX.Data.Customers.Customer
	{
		public string ID
		{
			get;
			set;
		}

		public string AccountOwnerUserID
		{
			get;
			set;
		}

		public AnonymousIdentity AccountOwner
		{
			get;
			set;
		}

		public string AddressID
		{
			get;
			set;
		}

		public Address Address
		{
			get;
			set;
		}

		public string CreatedByID
		{
			get; set;
		}

		public string UpdatedByID
		{
			get; set;
		}

		public string DeletedByID
		{
			get; set;
		}
	}
}
