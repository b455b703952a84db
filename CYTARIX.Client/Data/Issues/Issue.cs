/*
 * Client Issue that adds only a parameterless constructor calling the base one.
 */
namespace CYTARIX.Client.Data.Issues
{
    public class Issue
        : global::CYTARIX.Data.Issues.Issue
    {
        public Issue()
            : base()
        { }
    }
}
