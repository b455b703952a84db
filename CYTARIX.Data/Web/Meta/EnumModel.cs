/*
 * One enum member, given as a nullable integer value and its name.
 */
namespace CYTARIX.Data.Web.Meta;
public class EnumModel
{
    public int? Value { get; set; }
    public string Name { get; set; }
}
