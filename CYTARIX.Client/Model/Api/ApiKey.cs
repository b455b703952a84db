/*
 * Extends the data-layer ApiKey with string IDs for the key, its customer, its application and its
 * environment. Each ID has a navigation property beside it that holds the linked object, and the
 * key also carries a list of sessions. Each ID string and its object are independent properties,
 * and nothing here keeps the two matching.
 */
using CYTARIX.Data.Base;
using System;
using System.Collections.Generic;

namespace CYTARIX.Client.Model.Api
{
	public class ApiKey : CYTARIX.Data.Api.ApiKey, CYTARIX.Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
	{
		public string ID
		{
			get; set;
		}

        public string KeyID
        {
            get; set;
        }

		public string CustomerID
		{
			get; set;
		}

		public Customers.Customer Customer
		{
			get; set;
		}
		
        public string ApplicationID
        {
            get; set;
        }

		public Environments.Application Application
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
        
        public List<ApiSession> Sessions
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
