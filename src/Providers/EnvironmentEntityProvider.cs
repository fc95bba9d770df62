/*
 * Adds SERVER_NAME, taken from the local host name, and PRODUCT_NAME, read from localized
 * resources, to a base provider's entities. Both values are computed once, when the provider is
 * built.
 */
using System.Collections.Generic;
using System.Net;
using Enterprise.Common.Localizing;

namespace Enterprise.Notifications.Providers
{
    public sealed class EnvironmentEntityProvider : EntitiesProviderAggregatorWrapper
    {
        private const string ProductName = "PRODUCT_NAME";
        private const string ServerName = "SERVER_NAME";
        
        public EnvironmentEntityProvider(IEntityValueProvider baseProvider, IResourceProvider resourceProvider)
            : base(baseProvider, GetEntityValues(resourceProvider))
        {
        }

        private static IDictionary<string, string> GetEntityValues(IResourceProvider resourceProvider)
        {
            // If the base provider also has either name, GetValue for that name throws, because
            // the aggregate disallows duplicates.
            return new Dictionary<string, string>
            {
                { ServerName, Dns.GetHostName() },
                { ProductName, resourceProvider.GetString_Common_ProductName() }
            };
        }
    }
}
