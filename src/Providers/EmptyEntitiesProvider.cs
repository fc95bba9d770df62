/*
 * Provider with no entities that returns the shared empty dictionary on every call.
 */
namespace Enterprise.Notifications.Providers
{
    public sealed class EmptyEntitiesProvider : IEntityValueProvider
    {
        public IEntityDictionary GetAllEntities()
        {
            return EntityDictionary.Empty;
        }
    }
}
