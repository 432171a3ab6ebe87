/*
 * Contract for a file error log used in order: open, log, close, then delete.
 */
using GenericClassLibrary;

namespace ErrorLoggingModel
{
    public interface IApplicationErrorLogger
    {
        bool ErrorLogged { get; }
        string ErrorLogFilePath { get; set;  }
        void OpenLog();
        void LogError (ApplicationError error);
        void CloseLog();
        void DeleteLog();
    }
}
