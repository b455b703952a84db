
/*
 * Extends the same-named data-layer interface, written in full, with ID fields.
 */
namespace CYTARIX.Client.Model.User
{
    public interface IAnonymousIdentity : CYTARIX.Data.User.IAnonymousIdentity
    {
        string Id { get; set; }

        string DeletedByID { get; set; }
    }
}
