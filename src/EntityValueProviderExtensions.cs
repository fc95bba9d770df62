/*
 * Adds shortcuts on IEntityValueProvider. One wraps a provider so its values come out
 * HTML-encoded. The others fetch the provider's full dictionary and forward a single name check or
 * lookup to it, calling GetAllEntities again on each use.
 */
using Enterprise.Notifications.Providers;

namespace Enterprise.Notifications
{
    public static class EntityValueProviderExtensions
    {
        public static IEntityValueProvider DecorateForHtmlEncode(this IEntityValueProvider entityValueProvider)
        {
            return new HtmlEncodeEntityValueProviderDecorator(entityValueProvider);
        }

        public static bool CanGetValue(this IEntityValueProvider entityValueProvider, string entityName)
        {
            return entityValueProvider.GetAllEntities().CanGetValue(entityName);
        }

        public static string GetValue(this IEntityValueProvider entityValueProvider, string entityName)
        {
            return entityValueProvider.GetAllEntities().GetValue(entityName);
        }
    }
}
