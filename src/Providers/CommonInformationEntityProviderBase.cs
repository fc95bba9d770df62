/*
 * Base for providers that layer caller-supplied values over the server name, the product name and
 * a base provider's entities, listing the supplied values first.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Notifications.Providers
{
    public abstract class CommonInformationEntityProviderBase : EntitiesProviderAggregatorWrapper
    {
        protected CommonInformationEntityProviderBase(IEntityValueProvider baseProvider, IResourceProvider resourceProvider, IDictionary<string, string> values)
            : base(new EnvironmentEntityProvider(baseProvider, resourceProvider), values)
        {
        }
    }
}
