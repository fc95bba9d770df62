/*
 * Exercises the entity providers apart from the transformer: how value sources are combined, how a
 * name defined in more than one source is resolved, how a decorator encodes values, and which
 * entities the common-information base and the report-time factory add. Each fact builds its
 * providers from literal dictionaries, so every expected value traces straight back to an input.
 * The time fact fixes the moment, the offset and the culture, so its result does not depend on the
 * machine it runs on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Enterprise.Common.Localizing;
using Enterprise.Notifications.Providers;
using Xunit;

namespace Enterprise.Notifications.Tests
{
    public class ProviderTests
    {
        [Fact]
        public void WrapperCombinesOwnValuesWithSingleValueProvider()
        {
            // The wrapper resolves names from both its base provider and its own dictionary.
            var provider = new EntitiesProviderAggregatorWrapper(
                new SingleStringEntityValueProvider("NAME", "Bob"), new Dictionary<string, string> { { "CITY", "Paris" } });

            Assert.True(provider.CanGetValue("NAME"));
            // A name that appears in neither source reports false instead of throwing.
            Assert.False(provider.CanGetValue("OTHER"));
            Assert.Equal("Bob", provider.GetValue("NAME"));
            Assert.Equal("Paris", provider.GetValue("CITY"));
        }

        [Fact]
        public void AggregatedDictionaryResolvesDuplicatesOnlyWhenAllowed()
        {
            // Both sources define "A", which is the conflict the assertions below probe.
            var sources = new IEntityDictionary[]
            {
                new EntityDictionary(new Dictionary<string, string> { { "A", "first" } }),
                new EntityDictionary(new Dictionary<string, string> { { "A", "second" } })
            };

            // Without allowDuplicates, a name found in two sources throws on lookup. With it, the
            // first source in the array wins.
            Assert.Throws<InvalidOperationException>(() => new AggregatedEntityDictionary(sources).GetValue("A"));
            Assert.Equal("first", new AggregatedEntityDictionary(sources, allowDuplicates: true).GetValue("A"));
            // Allowing duplicates does not soften misses: an absent name still throws rather than
            // returning null.
            Assert.Throws<InvalidOperationException>(() => new AggregatedEntityDictionary(sources, allowDuplicates: true).GetValue("B"));
        }

        [Fact]
        public void HtmlEncodeDecoratesValuesButNotNames()
        {
            var provider = new EntityValueProvider(new Dictionary<string, string> { { "NAME", "<b>Tom & \"Jerry\"</b>" } })
                .DecorateForHtmlEncode();
            // WebUtility.HtmlEncode escapes <, >, & and the double quote, which gives this
            // expected string.
            const string encoded = "&lt;b&gt;Tom &amp; &quot;Jerry&quot;&lt;/b&gt;";

            Assert.Equal(encoded, provider.GetValue("NAME"));
            // Enumerating all entities yields the encoded value under the unencoded name, so both
            // read paths agree.
            Assert.Equal(new KeyValuePair<string, string>("NAME", encoded), provider.GetAllEntities().Single());
        }

        [Fact]
        public void CommonInformationAddsServerAndProductName()
        {
            var baseProvider = new EntityValueProvider(new Dictionary<string, string> { { "BASE", "from base" } });
            var provider = new ReportProvider(baseProvider, new Dictionary<string, string> { { "OWN", "own value" } });

            // SERVER_NAME is expected to be the local host name, so the assertion compares against
            // whatever machine runs the test.
            Assert.Equal(Dns.GetHostName(), provider.GetValue("SERVER_NAME"));
            Assert.Equal("Mailer", provider.GetValue("PRODUCT_NAME"));
            Assert.Equal("own value", provider.GetValue("OWN"));
            // The values of the base provider stay reachable next to the added and the own
            // entities.
            Assert.Equal("from base", provider.GetValue("BASE"));
        }

        [Fact]
        public void ReportTimeIsFormattedInTheCulture()
        {
            var dateTimeFormat = CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat;
            // The offset of +3 hours makes the expected "UTC+03:00" independent of the local time
            // zone.
            var provider = TimeOfReportGenerationEntitiesValueProviderFactory.CreateEntitiesValueProvider(
                new DateTimeOffset(2026, 12, 3, 9, 5, 0, TimeSpan.FromHours(3)), dateTimeFormat);

            Assert.Equal("03", provider.GetValue("DayOfMonthOfReportGeneration"));
            // The month is expected in the declined form that ru-RU uses after a day number, not
            // the nominative name.
            Assert.Equal("декабря", provider.GetValue("MonthNameDeclensionOfReportGeneration"));
            Assert.Equal("2026", provider.GetValue("YearOfReportGeneration"));
            // Day and time are expected zero-padded, with 9:05 giving "09:05".
            Assert.Equal("09:05", provider.GetValue("TimeOfReportGeneration"));
            Assert.Equal("UTC+03:00", provider.GetValue("ReportGenerationUtcOffset"));

            // Both components must be negative here, since TimeSpan(-5, 30, 0) would mean -4:30.
            // ToFormattedUtcOffset takes the sign from offset < 0 and the digits from Duration()
            // (5 h 30 min), giving "UTC-05:30".
            var west = TimeOfReportGenerationEntitiesValueProviderFactory.CreateEntitiesValueProvider(
                new DateTimeOffset(2026, 12, 3, 9, 5, 0, new TimeSpan(-5, -30, 0)), dateTimeFormat);
            Assert.Equal("UTC-05:30", west.GetValue("ReportGenerationUtcOffset"));
        }

        /// <summary>
        /// Forwards a caller-chosen base provider, a fixed resource provider and its own values to
        /// the common-information base.
        /// </summary>
        private sealed class ReportProvider : CommonInformationEntityProviderBase
        {
            public ReportProvider(IEntityValueProvider baseProvider, IDictionary<string, string> values)
                : base(baseProvider, new ResourceProvider(), values)
            {
            }
        }

        private sealed class ResourceProvider : IResourceProvider
        {
            public string GetString_Common_ProductName()
            {
                return "Mailer";
            }
        }
    }
}
