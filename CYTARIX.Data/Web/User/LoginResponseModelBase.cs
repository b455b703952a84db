/*
 * Base login result with a status and a message.
 */
using System.Linq;
using System.Text.Json.Serialization;

namespace CYTARIX.Data.Web.User;

public class LoginResponseModelBase
{
    /// <summary>
    /// System.Text.Json omits this field, so clients see the message only through Errors.
    /// </summary>
    [JsonIgnore] public string Message { get; set; }

    public LoginStatus Status { get; set; }

    /// <summary>
    /// Null on Success or when the message is blank; for any other status it is a one-element
    /// array, so "Locked" gives ["Locked"].
    /// </summary>
    public string[] Errors =>
        Status == LoginStatus.Success || string.IsNullOrWhiteSpace(Message) ? null : new[] { Message };
}
