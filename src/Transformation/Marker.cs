/*
 * Wraps the non-empty text that delimits macro names in templates; PercentMarker produces macros
 * such as %NAME%.
 */
using Enterprise.Common.Aop;

namespace Enterprise.Notifications.Transformation
{
    public sealed class Marker
    {
        public Marker([NotEmpty] string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public static readonly Marker PercentMarker = new Marker("%");
    }
}
