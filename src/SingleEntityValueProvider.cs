/*
 * Base for providers that add one entity, named and computed by a subclass from a source object,
 * on top of a base provider's entities, which are empty by default. Each GetAllEntities call
 * recomputes the value and builds a new aggregate. That aggregate disallows duplicates, so if the
 * base already has the same name, GetValue for it throws. SingleStringEntityValueProvider is the
 * simplest case, pairing a given name with a given string.
 */
using System.Collections.Generic;
using Enterprise.Common.Aop;
using Enterprise.Notifications.Providers;

namespace Enterprise.Notifications
{
    public abstract class SingleEntityValueProvider<TSource> : IEntityValueProvider where TSource : class
    {
        private readonly IEntityValueProvider _baseProvider;
        private readonly TSource _valueSource;

        protected SingleEntityValueProvider(TSource valueSource)
            : this(new EmptyEntitiesProvider(), valueSource)
        {
        }

        protected SingleEntityValueProvider(IEntityValueProvider baseProvider, TSource valueSource)
        {
            _baseProvider = baseProvider;
            _valueSource = valueSource;
        }

        protected abstract string TemplateName { get; }

        protected abstract string GetTemplateValue(TSource valueSource);

        public IEntityDictionary GetAllEntities()
        {
            // GetTemplateValue runs on every call, so a changing source is read fresh each time.
            var dictionary = new EntityDictionary(new Dictionary<string, string> { { TemplateName, GetTemplateValue(_valueSource) } });

            // In enumeration the base entities come ahead of the single entry.
            return new AggregatedEntityDictionary(new[] { _baseProvider.GetAllEntities(), dictionary });
        }
    }

    public class SingleStringEntityValueProvider : SingleEntityValueProvider<string>
    {
        private readonly string _entityName;
        
        public SingleStringEntityValueProvider([NotEmpty] string entityName, string entityValue)
            : base(entityValue)
        {
            _entityName = entityName;
        }

        protected override string TemplateName
        {
            get { return _entityName; }
        }

        protected override string GetTemplateValue(string valueSource)
        {
            return valueSource;
        }
    }
}
