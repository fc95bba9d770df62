/*
 * Defines the source of entities used to fill templates, with a basic implementation that wraps a
 * given dictionary once and returns that same wrapper on each call.
 */
using System.Collections.Generic;

namespace Enterprise.Notifications
{
    public interface IEntityValueProvider
    {
        IEntityDictionary GetAllEntities();
    }

    public class EntityValueProvider : IEntityValueProvider
    {
        private readonly IEntityDictionary _dictionary;

        public EntityValueProvider(IDictionary<string, string> dictionary)
        {
            _dictionary = new EntityDictionary(dictionary);
        }

        public IEntityDictionary GetAllEntities()
        {
            return _dictionary;
        }
    }
}
