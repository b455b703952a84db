/*
 * Describes a roadmap milestone as a title and an array of deliverables.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class MilestoneSettings
    {
        public string Title { get; set; }
        public DeliverableSettings[] Deliverables { get; set; }
    }
}
