/*
 * Bundles one instance of each API controller into a single object, so callers reach every
 * endpoint group through one reference, e.g. client.Analysis or client.Stripe.Invoice. Every
 * instance arrives through the constructor and is stored in a readonly field, so the set is fixed
 * once the object is built. The eleven payment-related controllers get no top-level field; the
 * constructor hands them to the nested StripeApis struct, which is the only way to reach them. The
 * global using here imports Microsoft.AspNetCore.Mvc into every file of the project.
 */
global using Microsoft.AspNetCore.Mvc;
using CYTARIX.Client.Controllers;
using System;
using System.Net.Http;

namespace CYTARIX.Client
{
    public class ApiClient
    {
        public readonly AnalysisController Analysis;

        public readonly ApplicationController Application;

        public readonly ApiKeyController ApiKey;
        public readonly CustomerController Customer;

        public readonly CustomerContactController CustomerContact;

        public readonly ErrorController Error;

        public readonly PublicCustomerContactController PublicCustomerContact;

        public readonly PublicEnterpriseContactController PublicEnterpriseContact;

        /// <summary>
        /// Within ApiClient the simple name Environment binds to this field, not to
        /// System.Environment, so code here that needs the system class must qualify it fully.
        /// </summary>
        public readonly EnvironmentController Environment;


        public readonly GetStartedController GetStarted;

        public readonly LoginController Login;

        public readonly MachineController Machine;

        public readonly MetaController Meta;

        public readonly ProfilerController Profiler;

        public readonly ProblemDescriptionController ProblemDescription;

        public readonly PullRequestsController PullRequests;

        public readonly TracesController Traces;

        public readonly UserController User;
        public readonly RoleController Role;

        /// <summary>
        /// A readonly field of struct type: neither it nor the fields inside it can be reassigned
        /// after the constructor has run.
        /// </summary>
        public readonly StripeApis Stripe;

        /// <summary>
        /// Arguments are stored as given, with no null check. The payment-related ones are
        /// forwarded to StripeApis rather than kept in fields of their own.
        /// </summary>
        public ApiClient(AnalysisController analysis,
            ApplicationController application, ApiKeyController apiKey, 
BillingPortalController billingPortal,
CustomerController customer,
 CustomerContactController customerContact, ErrorController error,
 PublicCustomerContactController publicCustomerContact, PublicEnterpriseContactController publicEnterpriseContact, EnvironmentController environment,
 GetStartedController getStarted,
 LoginController login,
 MachineController machine,
 MetaController meta, ProfilerController profiler, ProblemDescriptionController problemDescription, UserController user, RoleController role, CardController card, CalculationController calculation, CouponController couponController, InvoiceController invoice, PaymentIntentController payment, PaymentMethodController paymentMethod, PlanController plan, PriceController prices, ProductController product,
 PullRequestsController pullRequests,
            SubscriptionController subscription,TracesController traces)
        {
            this.Analysis = analysis;

            this.Application = application;

            this.ApiKey = apiKey;


            this.Customer = customer;

            this.CustomerContact = customerContact;

            this.Error = error;

            this.PublicCustomerContact = publicCustomerContact;

            this.PublicEnterpriseContact = publicEnterpriseContact;

            this.Environment = environment;


            this.GetStarted = getStarted;

            this.Login = login;

            this.Machine = machine;

            this.Meta = meta;

            this.Profiler = profiler;

            this.ProblemDescription = problemDescription;

            this.PullRequests = pullRequests;

            this.User = user;

            this.Role = role;


            this.Traces = traces;

            // Constructed last from the forwarded arguments. Each StripeApis parameter has a
            // distinct controller type, so an argument in the wrong position fails to compile
            // instead of wiring the wrong controller.
            Stripe = new StripeApis(billingPortal, card, calculation, couponController, invoice, payment,
                paymentMethod, plan, prices, product,subscription);
        }

        /// <summary>
        /// Groups the payment controllers under ApiClient.Stripe. default(StripeApis) leaves every
        /// field null, so only this constructor produces a usable value.
        /// </summary>
        public struct StripeApis
        {
            public readonly BillingPortalController BillingPortal;

            public readonly CardController Card;

            public readonly CalculationController Calculation;

            public readonly CouponController Coupon;

            public readonly InvoiceController Invoice;

            public readonly PaymentIntentController Payment;

            public readonly PaymentMethodController PaymentMethod;

            public readonly PlanController Plan;

            public readonly PriceController Prices;

            public readonly ProductController Product;

            public readonly SubscriptionController Subscription;

            /// <summary>
            /// Copies each argument into the field of the same controller type.
            /// </summary>
            public StripeApis(BillingPortalController billingPortal, CardController card, CalculationController calculation,
                CouponController couponController, InvoiceController invoice, PaymentIntentController payment, PaymentMethodController paymentMethod, PlanController plan, PriceController prices, ProductController product, SubscriptionController subscription)
            {
                BillingPortal = billingPortal;
                Card = card;
                Calculation = calculation;
                Coupon = couponController;
                Invoice = invoice;
                Payment = payment;
                PaymentMethod = paymentMethod;
                Plan = plan;
                Prices = prices;
                Product = product;
                Subscription = subscription;
            }
        }
    }
}
