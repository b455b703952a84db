/*
 * Extends the data-layer AnalysisPhase with string ID, CreatedByID and DeletedByID properties, and
 * implements the ID, created and deleted interfaces listed on the class.
 */
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Model.Analysis
{
	public class AnalysisPhase : CYTARIX.Data.Analysis.AnalysisPhase, Data.Base.Client.IEncryptedEntityID, IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCreated, CYTARIX.Data.Base.Client.IEncryptedCreatedBy, ICreatedDate, IEncryptedDeleted, IEncryptedDeletedBy, IDeletedDate
	{
		public string ID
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
