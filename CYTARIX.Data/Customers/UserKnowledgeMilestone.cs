/*
 * Records one user's progress on one knowledge milestone, with a nullable Completed value and
 * creation stamps. The user is held only by UserID, while the milestone has both a key and a
 * navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Meta;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A user's progress on one knowledge milestone.
/// </summary>
public class UserKnowledgeMilestone : IEntityID, ICreated
{
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [JsonEncrypt]
    public Guid? ID { get; set; }

    [JsonEncrypt]
    public Guid? UserID { get; set; }

    /// <summary>
    /// The short key is marked for JSON encryption, just as the Guid keys are.
    /// </summary>
    [JsonEncrypt]
    public short? KnowledgeMilestoneID { get; set; }
    public KnowledgeMilestone KnowledgeMilestone { get; set; }

    public int? Completed { get; set; }

    [JsonEncrypt]
    public Guid? CreatedByID { get; set; }
    public DateTime? CreatedDate { get; set; }
}
