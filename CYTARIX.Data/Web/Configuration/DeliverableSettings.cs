/*
 * Configuration entry for a deliverable: its title and whether it is secret.
 */
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.Configuration;

public class DeliverableSettings
{
    public string Title { get; set; }
    public bool IsSecret { get; set; }
}
