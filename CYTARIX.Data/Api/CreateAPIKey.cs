/*
 * Carries the input for creating an API key, and DataAnnotations validation rejects it when any
 * Required property is missing.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Api;

public class CreateAPIKey
{
#nullable disable
    [Required]
    public string ApplicationName { get; set; }

    [Required]
    public string ApplicationExecutable { get; set; }

    [Required]
    public string SourceControlUrl { get; set; }

    [Required]
    public string MainBranch { get; set; }

    /// <summary>
    /// These monitoring URLs are optional and may be null.
    /// </summary>
    public string ApplicationInsightsUrl { get; set; }

    public string DataDogUrl { get; set; }

    public string AppDynamicsUrl { get; set; }

    public string NewRelicUrl { get; set; }

    public string KibanaUrl { get; set; }

    [Required]
    public string EnvironmentName { get; set; }
}
