namespace CYTARIX.Data.Base.Attributes
{
    /// <summary>
    /// Marks a property whose value is encrypted when serialised to JSON.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class JsonEncryptAttribute : Attribute
    {
    }
}
