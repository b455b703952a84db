/*
 * Describes a roadmap as a title and an array of milestones.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class RoadmapSettings
    {
        public string Title { get; set; }
        public MilestoneSettings[] Milestones { get; set; }
    }
}
