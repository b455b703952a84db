/*
 * Request body setting a user's completion value for one knowledge milestone, whose ID carries
 * JsonEncrypt.
 */
using System;

using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Web.Customers;

public class UserKnowledgeMilestoneUpdate
{
    [JsonEncrypt]
    public Int16? KnowledgeMilestoneID { get; set; }

    public int? Completed { get; set; }
}
