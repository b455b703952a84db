/*
 * Empty internal class with no members, visible only inside this assembly.
 */
namespace CYTARIX.Client.Model.Trace
{
    class TraceTriggerType
    {
    }
}
