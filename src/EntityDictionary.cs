/*
 * Adapts a plain string dictionary to IEntityDictionary by passing enumeration, key checks and
 * lookups straight to it, so its key comparison rules apply.
 */
using System.Collections;
using System.Collections.Generic;

namespace Enterprise.Notifications
{
    public class EntityDictionary : IEntityDictionary
    {
        private readonly IDictionary<string, string> _entities;

        /// <summary>
        /// A shared instance with no entries, returned by EmptyEntitiesProvider.
        /// </summary>
        public static readonly IEntityDictionary Empty = new EntityDictionary(new Dictionary<string, string>());

        public EntityDictionary(IDictionary<string, string> entities)
        {
            _entities = entities;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool CanGetValue(string entityName)
        {
            return _entities.ContainsKey(entityName);
        }

        public string GetValue(string entityName)
        {
            // An absent name throws as the indexer does; the aggregate checks CanGetValue before
            // it calls this.
            return _entities[entityName];
        }
    }
}
