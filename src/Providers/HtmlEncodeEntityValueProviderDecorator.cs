/*
 * Decorates a provider so every value it returns is HTML-encoded while names stay as they are.
 * Each GetAllEntities call asks the inner provider again and builds a new decorator.
 */
using Enterprise.Common;

namespace Enterprise.Notifications.Providers
{
    public sealed class HtmlEncodeEntityValueProviderDecorator : IEntityValueProvider
    {
        private readonly IEntityValueProvider _decoratedEntityValueProvider;

        public HtmlEncodeEntityValueProviderDecorator(IEntityValueProvider decoratedEntityValueProvider)
        {
            _decoratedEntityValueProvider = decoratedEntityValueProvider;
        }

        public IEntityDictionary GetAllEntities()
        {
            return new EntityDictionaryDecorator(_decoratedEntityValueProvider.GetAllEntities(), value => value.HtmlEncode());
        }
    }
}
