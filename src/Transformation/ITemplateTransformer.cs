/*
 * Fills a template's text with values from an entity provider.
 */
namespace Enterprise.Notifications.Transformation
{
    public interface ITemplateTransformer
    {
        string Transform(string templateText, IEntityValueProvider valueProvider);
    }
}
