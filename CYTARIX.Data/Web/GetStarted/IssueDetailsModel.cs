/*
 * Card details for payment: the name, number, expiry and security code. Each is required and
 * limited by length or numeric range.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class IssueDetailsModel
{
    [Required]
    [MaxLength(100)]
    public string NameOnCard
    {
        get;
        set;
    }

    /// <summary>
    /// MaxLength(19) limits the whole string length, spaces included, not just the digit count.
    /// </summary>
    [Required]
    [MaxLength(19)]
    public string CardNumber
    {
        get;
        set;
    }

    /// <summary>
    /// Range accepts any value from 0 through 99 inclusive.
    /// </summary>
    [Required]
    [Range(0, 99)]
    public short ExpirationMonth
    {
        get;
        set;
    }

    [Required]
    [Range(0, 9999)]
    public short ExpirationYear
    {
        get;
        set;
    }

    [Required]
    [MaxLength(5)]
    public string SecurityCode
    {
        get;
        set;
    }
}
