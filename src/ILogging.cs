/*
 * Declares a contract for a sink that takes one text message.
 */
namespace Contracts.Service
{
    public interface ILogging
    {
        void Log(string message);
    }
}
