namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Localized strings; the library's caller hands in the implementation.
    /// </summary>
    public interface IResourceProvider
    {
        string GetString_Common_ProductName();
    }
}
