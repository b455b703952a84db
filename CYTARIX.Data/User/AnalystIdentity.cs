/*
 * Analyst user built on the base identity, adding a required analyst level, its navigation and a
 * creator ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using CYTARIX.Data.Analysis;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Meta;


namespace CYTARIX.Data.User
{
    public class AnalystIdentity : AnonymousIdentity, ICreated, ICreatedBy, ICreatedDate, IForgotPassword
    {
        [Required]
        [JsonEncrypt]
        public short? AnalystLevelID { get; set; }
        public AnalystLevel AnalystLevel { get; set; }

        /// <summary>
        /// The new ForgotPasswordCode only forwards to the base property, so both names read and
        /// write the same stored value.
        /// </summary>
        public new string ForgotPasswordCode { get => base.ForgotPasswordCode; set => base.ForgotPasswordCode = value; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }


    }
}
