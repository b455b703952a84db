/*
 * Extends the data-layer CustomerContact with a string ID, a CustomerID beside the Customer
 * object, and a StatusID beside a ContactStatus. It also adds a HelpID that has no matching object
 * here, plus creator, updater and deleter IDs.
 */
using CYTARIX.Client.Model.Meta;
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Model.Customers
{
    public class CustomerContact : CYTARIX.Data.Customers.CustomerContact, CYTARIX.Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
		public string ID
		{
			get;
			set;
		}

		public string CustomerID
		{
			get;
			set;
		}

		public Customer Customer
		{
			get;
			set;
		}

		public string StatusID
		{
			get; set;
		}

		public ContactStatus Status
		{
			get; set;
		}

		public string HelpID
		{
			get; set;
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
