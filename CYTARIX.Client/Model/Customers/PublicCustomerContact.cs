/*
 * Extends the data-layer PublicCustomerContact with the same members as CustomerContact: a string
 * ID, CustomerID with Customer, StatusID with ContactStatus, a HelpID with no linked object, and
 * creator, updater and deleter IDs.
 */
using CYTARIX.Client.Model.Meta;
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Model.Customers
{
	public class PublicCustomerContact : CYTARIX.Data.Customers.PublicCustomerContact, CYTARIX.Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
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
