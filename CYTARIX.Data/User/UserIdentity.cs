/*
 * Customer-linked user with unvalidated contact values, verification codes, a timezone, text
 * settings and a Stripe customer ID. Contact priority and contact time windows are stored as
 * comma-separated strings in two columns. ContactPriority and ContactTimes parse and rebuild those
 * strings on every access.
 */
using Newtonsoft.Json;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Meta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using SendGrid.Helpers.Mail;
using CYTARIX.Data.Web.User;

namespace CYTARIX.Data.User
{
    public class UserIdentity : AnonymousIdentity, IForgotPassword
    {
        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public AuthenticationType? AuthenticationType { get; set; }
        public Customer Customer { get; set; }

        [JsonEncrypt]
        public string StripeCustomerId { get; set; }

        public string UnvalidatedEmail
        {
            get;
            set;
        }
        public string UnvalidatedPhoneNumber
        {
            get;
            set;
        }
        public string UnvalidatedTextNumber
        {
            get;
            set;
        }

        // Code Stored in background to verify email address has been confirmed
        public string EmailVerificationCode
        {
            get;
            set;
        }

        // Code Stored in background to verify phone number has been confirmed
        public string PhoneVerificationCode
        {
            get;
            set;
        }

        // Code Stored in background to verify text number has been confirmed
        public string TextVerificationCode
        {
            get;
            set;
        }

        [JsonEncrypt]
        public Guid? TimezoneID { get; set; }
        public Timezone Timezone { get; set; }

        public string TextNumber { get; set; }
        public bool? TextConfirmed { get; set; }
        public bool? EmailAnalysisResults { get; set; }
        public bool? TextAnalysisResults { get; set; }

        [NotMapped]
        [JsonIgnore]
        public List<ContactMethod> ContactPriority
        {
            // Each read builds a new list, so changing the returned list leaves the stored string
            // untouched. To save a change, assign the whole list back.
            get
            {
                if (ContactPriorityInternal == null)
                {
                    return new List<ContactMethod>();
                }

                // Empty entries are dropped, so a doubled or trailing comma adds nothing. A name
                // that is not a ContactMethod member makes Enum.Parse throw.
                return ContactPriorityInternal.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(Enum.Parse<ContactMethod>).ToList();
            }
            // A null list stores null, while an empty list stores an empty string; both read back
            // as an empty list.
            set => ContactPriorityInternal = value == null
                ? null
                : string.Join(',', value.Select(v => Enum.GetName(v)));
        }

        /// <summary>
        /// Hidden from IntelliSense because it is the stored column behind ContactPriority.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ContactPriorityInternal { get; set; }

        [NotMapped]
        [JsonIgnore]
        public List<ContactStartEndTimes> ContactTimes
        {
            get
            {
                if (ContactTimesInternal == null)
                {
                    return new List<ContactStartEndTimes>();
                }

                // Each entry goes through ContactStartEndTimes' explicit string conversion. Since
                // the string is split on commas, a converted entry must not contain a comma
                // itself.
                return ContactTimesInternal.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(cset => (ContactStartEndTimes)cset).ToList();
            }
            // Each entry is turned into a string by the reverse conversion and then joined with
            // commas; a null list stores null.
            set => ContactTimesInternal = value == null ? null : string.Join(',', value.Select(v => (string)v));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ContactTimesInternal { get; set; }
    }
}
