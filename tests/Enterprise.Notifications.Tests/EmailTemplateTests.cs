/*
 * Checks that one provider fills the subject as plain text, while the body, transformed through
 * the HTML-encoding decorator, gets the ampersand in the recipient escaped and keeps its own
 * markup unchanged.
 */
using System.Collections.Generic;
using Enterprise.Notifications.Notifiers;
using Enterprise.Notifications.Transformation;
using Xunit;

namespace Enterprise.Notifications.Tests
{
    public class EmailTemplateTests
    {
        [Fact]
        public void SubjectIsPlainAndBodyIsHtmlEncoded()
        {
            var template = new EmailTemplate("Report for %RECIPIENT%", "<p>Dear %RECIPIENT%</p>");
            var provider = new EntityValueProvider(new Dictionary<string, string> { { "RECIPIENT", "Tom & Jerry" } });
            var transformer = TemplateTransformer.CreateTemplateTransformerNotTolerantToErrors();

            Assert.Equal("Report for Tom & Jerry", transformer.Transform(template.SubjectTemplate, provider));
            Assert.Equal("<p>Dear Tom &amp; Jerry</p>", transformer.Transform(template.BodyTemplate, provider.DecorateForHtmlEncode()));
        }
    }
}
