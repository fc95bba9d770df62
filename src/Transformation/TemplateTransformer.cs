/*
 * Replaces marker-wrapped entity names in template text with their values. Transform reads all
 * entities once and rejects names that repeat with differing values. It then finds every
 * case-insensitive occurrence of each macro and keeps non-overlapping matches from left to right.
 * Finally it rewrites the text from the end backward so the earlier indexes stay valid. Inserted
 * values are never searched again, so a value that contains a macro is left as it is.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Aop;
using Enterprise.Common.Collections;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.Notifications.Transformation
{
    public sealed class TemplateTransformer : ITemplateTransformer
    {
        private readonly Marker _marker;

        public TemplateTransformer(Marker marker)
        {
            _marker = marker;
        }

        /// <summary>
        /// Builds a transformer with the percent marker, so macros look like %NAME%.
        /// </summary>
        public static TemplateTransformer CreateTemplateTransformerNotTolerantToErrors()
        {
            return new TemplateTransformer(Marker.PercentMarker);
        }

        public string Transform([NotEmpty] string templateText, IEntityValueProvider valueProvider)
        {
            // Taken once as an array so validation and matching see the same pairs and the
            // provider is read only once.
            var allEntities = valueProvider.GetAllEntities().ToArray();
            
            ValidateEntities(allEntities);

            // Each name is kept once, ignoring case; the first pair wins, and validation has
            // already made sure any others agree. Matches are taken left to right, and one that
            // starts inside an earlier match is skipped, as IndexesOf does for repeats of one macro.
            var end = 0;
            var entities = allEntities
                .Distinct(new EntityEqualityComparer())
                .Select(pair => new { macro = _marker.Value + pair.Key + _marker.Value, pair.Value })
                .SelectMany(item => templateText
                    .IndexesOf(item.macro, System.StringComparison.InvariantCultureIgnoreCase)
                    .Select(index => new { index, item.macro, value = item.Value }))
                .OrderBy(item => item.index)
                .Where(item =>
                {
                    // For example, if %A% matches at index 0 with length 3, end becomes 3. A later
                    // match starting at 2 is then dropped, and one starting at 3 is kept.
                    var startsAfterEarlierMatch = item.index >= end;
                    if (startsAfterEarlierMatch) end = item.index + item.macro.Length;
                    return startsAfterEarlierMatch;
                })
                .Reverse()
                .ToArray();
    
            // Replacement works by index and length on the original positions. For "%A% %B%" with
            // A=x and B=yy, B at 4 is replaced first and then A at 0, giving "x yy".
            return entities.Aggregate(templateText, (current, entity) => current.Replace(entity.index, entity.macro.Length, entity.value));
        }

        private void ValidateEntities(KeyValuePair<string, string>[] allEntities)
        {
            // A pair conflicts when any other pair has the same name, ignoring case, and a value
            // that differs ignoring case. Values that differ only in case pass, and the first such
            // pair is the one used.
            var duplicates = allEntities
                .Where(entity => allEntities.Any(otherEntity => KeyIsEqualButValueIsDifferent(otherEntity, entity)))
                .ToArray();

            // The message lists each conflicting key once.
            Guard.CheckTrue(!duplicates.Any(), "Entity values provider returned entities with same key but different values: " + duplicates.Select(entity => entity.Key).Distinct().JoinToString(", "));
        }

        private static bool KeyIsEqualButValueIsDifferent(KeyValuePair<string, string> otherEntity, KeyValuePair<string, string> entity)
        {
            return otherEntity.Key.EqualsIgnoreCase(entity.Key) && !otherEntity.Value.EqualsIgnoreCase(entity.Value);
        }

        /// <summary>
        /// Equality and hashing both ignore case on the key only, which keeps them consistent for
        /// Distinct.
        /// </summary>
        private class EntityEqualityComparer : IEqualityComparer<KeyValuePair<string, string>>
        {
            public bool Equals(KeyValuePair<string, string> x, KeyValuePair<string, string> y)
            {
                return x.Key.EqualsIgnoreCase(y.Key);
            }

            public int GetHashCode(KeyValuePair<string, string> obj)
            {
                return System.StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Key);
            }
        }
    }
}
