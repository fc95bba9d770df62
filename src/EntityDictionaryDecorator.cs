/*
 * Wraps an entity dictionary and passes every value through a transform function each time it is
 * read, by enumeration or by GetValue. Names and CanGetValue pass through unchanged. Results are
 * not cached, so the function runs again on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Notifications
{
    public class EntityDictionaryDecorator : IEntityDictionary
    {
        private readonly IEntityDictionary _wrapped;
        private readonly Func<string, string> _decorateValue;

        public EntityDictionaryDecorator(IEntityDictionary wrapped, Func<string, string> decorateValue)
        {
            _wrapped = wrapped;
            _decorateValue = decorateValue;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            // The projection is lazy, so each value is transformed only as the caller walks the
            // pairs.
            return _wrapped
                .Select(item => new KeyValuePair<string, string>(item.Key, _decorateValue(item.Value)))
                .GetEnumerator();
        }

        public bool CanGetValue(string entityName)
        {
            return _wrapped.CanGetValue(entityName);
        }

        public string GetValue(string entityName)
        {
            return _decorateValue(_wrapped.GetValue(entityName));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
