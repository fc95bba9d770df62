/*
 * Combines several entity dictionaries into one view. Enumeration joins every wrapped dictionary's
 * pairs in order, so a name held by two sources appears twice. Lookups ask each source through
 * CanGetValue, and GetValue takes either the first holder or, when duplicates are disallowed, the
 * only one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Notifications
{
    public class AggregatedEntityDictionary : IEntityDictionary
    {
        private readonly IEntityDictionary[] _wrappedDictionaries;
        private readonly bool _allowDuplicates;

        public AggregatedEntityDictionary(IEnumerable<IEntityDictionary> wrappedDictionaries, bool allowDuplicates = false)
        {
            // The sequence is copied to an array once, so each lookup walks the same fixed list of
            // sources.
            _wrappedDictionaries = wrappedDictionaries.ToArray();
            _allowDuplicates = allowDuplicates;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _wrappedDictionaries.SelectMany(dictionary => dictionary).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool CanGetValue(string entityName)
        {
            return _wrappedDictionaries.Any(dictionary => dictionary.CanGetValue(entityName));
        }

        public string GetValue(string entityName)
        {
            // With duplicates disallowed, a name held by two sources or by none makes Single
            // throw. With duplicates allowed, a name held by none still makes First throw.
            IEntityDictionary source = _allowDuplicates 
                ? _wrappedDictionaries.First(dictionary => dictionary.CanGetValue(entityName))
                : _wrappedDictionaries.Single(dictionary => dictionary.CanGetValue(entityName));

            return source.GetValue(entityName);
        }
    }
}
