/*
 * Writes a single log message given as a string.
 */
namespace Enterprise.Notifications.Notifiers
{
    public interface ILogWriter
    {
        void Write(string message);
    }
}
