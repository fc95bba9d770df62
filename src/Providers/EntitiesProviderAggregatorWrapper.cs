/*
 * Combines a fixed set of values with a base provider's entities into an aggregate that disallows
 * duplicates.
 */
using System.Collections.Generic;

namespace Enterprise.Notifications.Providers
{
    public class EntitiesProviderAggregatorWrapper : IEntityValueProvider
    {
        private readonly IEntityDictionary _aggregatedEntities;

        public EntitiesProviderAggregatorWrapper(IEntityValueProvider baseProvider, IDictionary<string, string> values)
        {
            // The base entities are read once here. A name found in both sources makes GetValue
            // throw.
            _aggregatedEntities = new AggregatedEntityDictionary(new[] { new EntityDictionary(values), baseProvider.GetAllEntities() });
        }

        public IEntityDictionary GetAllEntities()
        {
            return _aggregatedEntities;
        }
    }
}
