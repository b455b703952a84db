/*
 * Analyst creation request that adds AnalystLevelID; the Required attribute rejects null, empty or
 * whitespace values.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Client.Model.User
{
    public class CreateAnalystModel : CYTARIX.Data.Web.User.CreateAnalystModel
    {
        [Required]
        public string AnalystLevelID { get; set; }
    }
}
