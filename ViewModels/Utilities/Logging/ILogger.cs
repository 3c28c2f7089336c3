/*
 * Logs a warning from a message template filled in with the given property values.
 */
namespace DeepL.Utilities.Logging
{
    public interface ILogger
    {
        void Warning(string messageTemplate, params object[] propertyValues);
    }
}
