namespace CYTARIX.Data.Web.Configuration;
/// <summary>
/// How one audience reaches us: an e-mail address and a phone number.
/// </summary>
public class ContactDetail
{
    public string Email { get; set; }
    public string Phone { get; set; }
}
