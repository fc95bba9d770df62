/*
 * Holds the subject and body template text of an email, both marked NotEmpty; neither can change
 * after construction.
 */
using Enterprise.Common.Aop;

namespace Enterprise.Notifications.Notifiers
{
    public sealed class EmailTemplate
    {
        public EmailTemplate([NotEmpty] string subjectTemplate, [NotEmpty] string bodyTemplate)
        {
            SubjectTemplate = subjectTemplate;
            BodyTemplate = bodyTemplate;
        }

        public string SubjectTemplate { get; private set; }

        public string BodyTemplate { get; private set; }
    }
}
