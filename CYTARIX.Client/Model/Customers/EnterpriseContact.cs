/*
 * Extends the data-layer PublicEnterpriseContact with the same customer and status links as
 * CustomerContact. It pairs HelpID with an EnterpriseHelp object and adds a DeveloperCountID that
 * has no linked object here. It also carries its own ID and creator, updater and deleter IDs.
 */
using CYTARIX.Client.Model.Meta;
using CYTARIX.Data.Base;

namespace CYTARIX.Client.Model.Customers
{
    public class EnterpriseContact : CYTARIX.Data.Customers.PublicEnterpriseContact, CYTARIX.Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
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

		public EnterpriseHelp Help
		{
			get; set;
		}

		public string DeveloperCountID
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
