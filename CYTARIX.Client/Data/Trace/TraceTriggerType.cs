/*
 * An internal class with no members, visible only inside this assembly.
 */
namespace CYTARIX.Client.Data.Trace
{
    internal class TraceTriggerType
    {
    }
}
