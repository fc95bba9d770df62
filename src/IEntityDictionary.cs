/*
 * A read-only set of names and values that can also be enumerated as pairs.
 */
using System.Collections.Generic;

namespace Enterprise.Notifications
{
    public interface IEntityDictionary : IEnumerable<KeyValuePair<string, string>>
    {
        bool CanGetValue(string entityName);
        string GetValue(string entityName);
    }
}
