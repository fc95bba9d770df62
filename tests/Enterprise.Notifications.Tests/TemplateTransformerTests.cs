/*
 * Pins down how the error-intolerant transformer substitutes macros. Names match regardless of
 * case, and unknown macros remain as written. Substituted text is not scanned again. A name
 * supplied by two sources needs values that are equal ignoring case. A custom marker replaces the
 * percent sign as the delimiter.
 */
using System;
using System.Collections.Generic;
using Enterprise.Notifications.Providers;
using Enterprise.Notifications.Transformation;
using Xunit;

namespace Enterprise.Notifications.Tests
{
    public class TemplateTransformerTests
    {
        /// <summary>
        /// Builds a fresh transformer for each call, so no state carries over between facts.
        /// </summary>
        private static string Transform(string template, IEntityValueProvider provider)
        {
            return TemplateTransformer.CreateTemplateTransformerNotTolerantToErrors().Transform(template, provider);
        }

        [Fact]
        public void ReplacesKnownMacrosInAnyCaseAndLeavesUnknownOnes()
        {
            var provider = new EntityValueProvider(new Dictionary<string, string> { { "NAME", "Bob" }, { "PRODUCT_NAME", "Mailer" } });

            // %product_name% matches the PRODUCT_NAME entry despite the case, %UNKNOWN% is kept
            // verbatim, and %NAME% is replaced at both places.
            var result = Transform("Hi %NAME%, %product_name% says %UNKNOWN% to %NAME%.", provider);

            Assert.Equal("Hi Bob, Mailer says %UNKNOWN% to Bob.", result);
        }

        [Fact]
        public void ValueHoldingMacroIsNotExpandedAgain()
        {
            var provider = new EntityValueProvider(new Dictionary<string, string> { { "A", "%B%" }, { "B", "x" } });

            // A's value "%B%" is inserted literally and not expanded to "x", so "%A% %B%" becomes
            // "%B% x".
            Assert.Equal("%B% x", Transform("%A% %B%", provider));
        }

        [Fact]
        public void OneNameFromTwoSourcesNeedsEqualValues()
        {
            var baseProvider = new EntityValueProvider(new Dictionary<string, string> { { "NAME", "Bob" } });

            // "name"/"BOB" and "NAME"/"Bob" differ only in case, so they count as the same entity,
            // and the wrapper's own value "BOB" is the one substituted.
            var agreeing = new EntitiesProviderAggregatorWrapper(baseProvider, new Dictionary<string, string> { { "name", "BOB" } });
            Assert.Equal("BOB", Transform("%NAME%", agreeing));

            var conflicting = new EntitiesProviderAggregatorWrapper(baseProvider, new Dictionary<string, string> { { "Name", "Alice" } });
            var exception = Assert.Throws<ArgumentException>(() => Transform("%NAME%", conflicting));
            // The exception message must name the conflicting entity as spelled in the wrapper's
            // dictionary.
            Assert.Contains("Name", exception.Message);
        }

        [Fact]
        public void CustomMarkerDelimitsMacros()
        {
            var provider = new EntityValueProvider(new Dictionary<string, string> { { "NAME", "Bob" } });

            // With "$" as the marker, only $NAME$ is replaced and %NAME% is left as plain text.
            Assert.Equal("Bob %NAME%", new TemplateTransformer(new Marker("$")).Transform("$NAME$ %NAME%", provider));
        }
    }
}
