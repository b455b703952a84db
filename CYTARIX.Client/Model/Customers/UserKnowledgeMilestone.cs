/*
 * Extends the data-layer UserKnowledgeMilestone with string properties for its own ID, a UserID
 * and a CreatedByID.
 */
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Model.Customers
{
	public class UserKnowledgeMilestone : CYTARIX.Data.Customers.UserKnowledgeMilestone, IEncryptedEntityID, IEntityID<string>
	{
        public string ID
        {
	        get; set;
        }

        public string UserID
		{
			get; set;
		}

        public string CreatedByID
        {
            get; set;
        }
	}
}
