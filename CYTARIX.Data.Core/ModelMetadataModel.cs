/*
 * Declares a model class with no members.
 */
namespace CYTARIX.Data.Core
{
    public class ModelMetadataModel
    {

    }
}
