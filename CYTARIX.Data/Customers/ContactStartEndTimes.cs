using System.Globalization;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A daily window in which a person may be contacted. Its text form is "HH:mm-HH:mm", for
/// example "09:00-17:30", which is how it is stored.
/// </summary>
public class ContactStartEndTimes
{
    private const string TimeFormat = @"hh\:mm";

    public TimeSpan Start { get; set; }

    public TimeSpan End { get; set; }

    /// <summary>
    /// Parses "HH:mm-HH:mm"; a null text gives null and a malformed one throws FormatException.
    /// </summary>
    public static explicit operator ContactStartEndTimes(string value)
    {
        if (value == null)
        {
            return null;
        }

        string[] parts = value.Split('-');
        if (parts.Length != 2)
        {
            throw new FormatException($"'{value}' is not a start-end time range.");
        }

        return new ContactStartEndTimes
        {
            Start = TimeSpan.ParseExact(parts[0].Trim(), TimeFormat, CultureInfo.InvariantCulture),
            End = TimeSpan.ParseExact(parts[1].Trim(), TimeFormat, CultureInfo.InvariantCulture)
        };
    }

    public static explicit operator string(ContactStartEndTimes value) => value?.ToString();

    public override string ToString() =>
        Start.ToString(TimeFormat, CultureInfo.InvariantCulture) + "-" + End.ToString(TimeFormat, CultureInfo.InvariantCulture);
}
