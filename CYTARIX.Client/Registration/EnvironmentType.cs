/*
 * Names the environment kinds, each with a fixed, explicitly assigned integer value.
 */
namespace CYTARIX.Client.Registration
{
    public enum EnvironmentType
    {
        Development = 0, Integration = 1, Preproduction = 2, Production = 4,
    }
}
