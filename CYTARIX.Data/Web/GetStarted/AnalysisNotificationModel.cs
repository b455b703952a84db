/*
 * Request choosing a product, price and UpTo value, and whether analysis results go by email or by
 * text. The value-type fields are nullable, so [Required] rejects an omitted one.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted;

public class AnalysisNotificationModel
{
    [Required] public string ProductId { get; set; }
    [Required] public string PriceId { get; set; }
    [Required] public int? UpTo { get; set; }
    [Required] public bool? EmailAnalysisResults { get; set; }
    [Required] public bool? TextAnalysisResults { get; set; }
}
