
/*
 * Client-side Issue that adds nothing to the data-layer Issue.
 */
namespace CYTARIX.Client.Model.Issues
{
    public class Issue : CYTARIX.Data.Issues.Issue
    {
    }
}
