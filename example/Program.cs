/*
 * Reads the recipient from the first command-line argument and fills an e-mail subject and an HTML
 * body from one template for it. Both templates use %NAME% macros, whose values come from a single
 * provider that combines report-time entities, the product name from a resource provider and the
 * recipient. The subject is transformed as plain text. The body goes through an HTML-encoding
 * decorator of the same provider, so only the substituted values are escaped and the template's
 * own tags stay as written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Localizing;
using Enterprise.Notifications.Notifiers;
using Enterprise.Notifications.Providers;
using Enterprise.Notifications.Transformation;

namespace Enterprise.Notifications.Example
{
    /// <summary>
    /// Fills an e-mail template for one recipient, as a caller of the library would.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no argument there is no recipient, so a usage line is printed and exit code 1
            // is returned before anything is built.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- \"<recipient>\"");
                return 1;
            }

            var template = new EmailTemplate(
                "%PRODUCT_NAME% report from %SERVER_NAME%",
                "<p>Dear %RECIPIENT%, your report of %DayOfMonthOfReportGeneration% %MonthNameDeclensionOfReportGeneration% " +
                "%YearOfReportGeneration%, %TimeOfReportGeneration% (%ReportGenerationUtcOffset%), is ready.</p>");
            var provider = new ReportEntityProvider(args[0]);
            var transformer = TemplateTransformer.CreateTemplateTransformerNotTolerantToErrors();

            Console.WriteLine(transformer.Transform(template.SubjectTemplate, provider));
            // The decorator encodes values, not the template, so a recipient such as "Tom & Jerry"
            // appears as "Tom &amp; Jerry" inside the unchanged <p> tags.
            Console.WriteLine(transformer.Transform(template.BodyTemplate, provider.DecorateForHtmlEncode()));
            return 0;
        }

        /// <summary>
        /// The time entities are built once, from the current local time and the current culture's
        /// date format, so every macro in one run shows the same moment.
        /// </summary>
        private sealed class ReportEntityProvider : CommonInformationEntityProviderBase
        {
            public ReportEntityProvider(string recipient)
                : base(
                    TimeOfReportGenerationEntitiesValueProviderFactory.CreateEntitiesValueProvider(DateTimeOffset.Now, CultureInfo.CurrentCulture.DateTimeFormat),
                    new ProductResourceProvider(),
                    new Dictionary<string, string> { { "RECIPIENT", recipient } })
            {
            }
        }

        /// <summary>
        /// The common-information base takes PRODUCT_NAME from this method.
        /// </summary>
        private sealed class ProductResourceProvider : IResourceProvider
        {
            public string GetString_Common_ProductName()
            {
                return "Enterprise.Notifications";
            }
        }
    }
}
