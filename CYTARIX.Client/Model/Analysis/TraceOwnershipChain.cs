/*
 * Client model built on the data-layer TraceOwnershipChain that adds string IDs for the chain, its
 * trace file and its analyst.
 */
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Client;
using VELVAVANData = CYTARIX.Data.Analysis;
namespace CYTARIX.Client.Model.Analysis
{
    /// <summary>
    /// Defines an encrypted version of the <see cref="VELVAVANData.TraceOwnershipChain"/>
    /// </summary>
    public class TraceOwnershipChain :
        VELVAVANData.TraceOwnershipChain,
        IEncryptedEntityID,
        IEntityID<string>
    {
        #region properties

        public string ID { get; set; }
        public string TraceFileID { get; set; }
        public string AnalystID { get; set; }
        #endregion
    }
}
