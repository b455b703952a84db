/*
 * Contact settings update: verification codes, contact priorities, a timezone, contact timeframes
 * and analysis-result preferences. No field is required, so a null field carries no value; the
 * timezone ID carries JsonEncrypt.
 */
using System;
using System.Collections.Generic;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;

namespace CYTARIX.Data.Web.User;

public class UpdateContactSettingsRequestModel
{
    public string EmailVerificationCode { get; set; }
    public string PhoneVerificationCode { get; set; }
    public string TextVerificationCode { get; set; }
    public List<ContactMethod> ContactPriorities { get; set; }
    [JsonEncrypt] public Guid? TimezoneID { get; set; }
    public ContactStartEndTimes[] ContactTimeframes { get; set; }
    public bool? EmailAnalysisResults { get; set; }
    public bool? TextAnalysisResults { get; set; }
}
