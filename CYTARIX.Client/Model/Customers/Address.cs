
/*
 * Extends the data-layer Address with string properties for its own ID and its creator, updater
 * and deleter IDs.
 */
namespace CYTARIX.Client.Model.Customers
{
    public class Address : CYTARIX.Data.Customers.Address
	{
		public string ID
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
