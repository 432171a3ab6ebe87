/*
 * Writes formatted error entries to a text file in an open, log, close, and optional delete
 * sequence. The path is fixed at construction and can change only while no writer is open. OpenLog
 * creates the StreamWriter, LogError and CloseLog need it open, and DeleteLog needs it closed.
 * LogError and DeleteLog share the errorLogged flag, so a file that received any non-debug entry
 * is kept, while one holding only debug entries, or nothing, is removed. File system failures are
 * rethrown as ApplicationException with the original as inner exception.
 */
using System;
using System.IO;
using System.Text;
using GenericClassLibrary;

namespace ErrorLoggingModel
{
    public class ApplicationErrorLogger : DisposableBase, IApplicationErrorLogger
    {
        // Fields ---------------------------------------------------------------------------------
        private string errorLogFilePath;
        /// <summary>
        /// Once true this is never reset, so it covers every open/close session of this instance
        /// and permanently stops DeleteLog from removing the file.
        /// </summary>
        private bool errorLogged;
        /// <summary>
        /// Null means the log is closed; each method checks this field to enforce the call order.
        /// </summary>
        private StreamWriter errorLogFile;

        // Properties -----------------------------------------------------------------------------
        public bool ErrorLogged
        { get { return this.errorLogged; } }

        public string ErrorLogFilePath
        {
            get { return this.errorLogFilePath; }
            set
            {
                // Trim is used only for the blank check; the untrimmed value is what gets stored.
                var path = value.Trim();
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(
                      "ErrorLogFilePath",
                      "Property 'ErrorLogFilePath' cannot be null or blank.");
                }
                // The path cannot change while a writer is open, so the open file and the stored
                // path always refer to the same file.
                if (this.errorLogFile != null)
                {
                    throw new ApplicationException("Error log is already open.");
                }
                this.errorLogFilePath = value;
            }
        }

        // Constructors ---------------------------------------------------------------------------
        public ApplicationErrorLogger(string ErrorLogFilePath)
        {
            // Only validates and stores the path; no file is touched until OpenLog.
            if (string.IsNullOrEmpty (ErrorLogFilePath.Trim()))
            {
                throw new ArgumentNullException("ErrorLogFilePath", 
                  "Parameter 'ErrorLogFilePath' is null or blank.");
            }
            this.errorLogFilePath = ErrorLogFilePath;
            this.errorLogged = false;
        }

        // Dispose --------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposing an open writer flushes buffered entries even if CloseLog was never called.
            if (this.errorLogFile != null)
            { this.errorLogFile.Dispose(); }
            base.Dispose(disposing);
        }

        // Methods --------------------------------------------------------------------------------
        public void OpenLog()
        {
            if (this.errorLogFile != null)
            {
                throw new ApplicationException("Error log is already open.");
            }
            if (string.IsNullOrEmpty (this.errorLogFilePath))
            {
                throw new ApplicationException("Property 'ErrorLogFilePath' has not been set.");
            }
            try
            {
                // This StreamWriter constructor creates the file or overwrites an existing one, so
                // reopening after CloseLog discards earlier entries at the same path.
                this.errorLogFile = new StreamWriter(this.errorLogFilePath);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(
                  "Failed to open log file at location '" + this.errorLogFilePath + "'.", ex);
            }
        }

        public void LogError(ApplicationError error)
        {
            var message        = new StringBuilder();
            var lineBreakToken = Environment.NewLine;
            if (this.errorLogFile == null)
            {
                throw new ApplicationException("Error log is not open.");
            }
            // A null severity yields value 0, which matches no member and falls to the default
            // ERROR header; Information also has no case and gets ERROR.
            switch (error.Severity.GetValueOrDefault())
            {
                case  ErrorSeverity.Critical:       { message.Append ("ERROR" + lineBreakToken + "-----" + lineBreakToken); } break;
                case  ErrorSeverity.Serious:        { message.Append ("ERROR" + lineBreakToken + "-----" + lineBreakToken); } break;
                case  ErrorSeverity.Warning:        { message.Append ("WARNING" + lineBreakToken + "-------" + lineBreakToken); } break;
                case  ErrorSeverity.HighLevelDebug: { message.Append ("DEBUG" + lineBreakToken + "-----" + lineBreakToken); } break;
                case  ErrorSeverity.GranularDebug:  { message.Append ("DEBUG" + lineBreakToken + "-----" + lineBreakToken); } break;
                default:                            { message.Append ("ERROR" + lineBreakToken + "-----" + lineBreakToken); } break;
            }
            // Local time in the current culture's default format.
            message.Append ("Date/Time: " + DateTime.Now.ToString() + lineBreakToken);
            message.Append ("Source: " + error.Source + lineBreakToken);
            // A null Number prints as an empty value.
            message.Append ("Number: " + error.Number.ToString() + lineBreakToken);
            message.Append ("Description: " + error.Description + lineBreakToken);
            message.Append ("Exception:" + lineBreakToken);
            // An entry may leave CausingException null; its exception parts are then left empty.
            if (error.CausingException != null)
            {
                // Type, message and stack trace each end up on their own line shifted three spaces
                // by indentString.
                message.Append (
                    indentString(
                        error.CausingException.GetType() + ": " + error.CausingException.Message + lineBreakToken + error.CausingException.StackTrace + lineBreakToken,
                        3) + lineBreakToken);
            }
            message.Append ("Exception InnerException: " + lineBreakToken);
            // Concatenating a null inner exception gives just the newline, so this block is always
            // written, as a line of three spaces when there is no inner exception, otherwise as
            // the inner exception's indented ToString text.
            message.Append (
                indentString((error.CausingException == null ? null : error.CausingException.InnerException) + lineBreakToken, 3)
                
                + lineBreakToken);
            // WriteLine adds a final break, leaving a blank line between entries; the text may
            // stay in the writer's buffer until close or dispose.
            try { this.errorLogFile.WriteLine (message); }
            catch (Exception ex) { throw new ApplicationException("Failed to write error to log file.", ex); }
            // Reached only after a successful write. Debug severities leave the flag unchanged;
            // every other value, including null and Information, marks the log as holding a real
            // error.
            if ((error.Severity.GetValueOrDefault() != ErrorSeverity.HighLevelDebug &&
                 error.Severity.GetValueOrDefault() != ErrorSeverity.GranularDebug) ||
                 error.Severity == null)
            {
                this.errorLogged = true;
            }
        }

        public void CloseLog()
        {
            if (this.errorLogFile == null)
            {
                throw new ApplicationException("Error log is not open.");
            }
            try { this.errorLogFile.Close(); }
            catch (Exception ex)
            {
                throw new ApplicationException(
                  "Failed to close log file at location '" + this.errorLogFilePath + "'.", ex);
            }
            // Clearing the field is what lets OpenLog run again; if Close throws, the field stays
            // set and the log still counts as open.
            this.errorLogFile.Dispose();
            this.errorLogFile = null;
        }

        public void DeleteLog()
        {
            if (this.errorLogFile != null)
            {
                throw new ApplicationException("Error log must be closed before deleting.");
            }
            // The file at the current path is deleted only when no non-debug entry was ever
            // logged; File.Delete does not fail when the file is already absent.
            if (this.errorLogged == false)
            {
                try { File.Delete(this.errorLogFilePath); }
                catch (Exception ex)
                {
                    throw new ApplicationException(
                      "Failed to delete log file at location '" + this.errorLogFilePath + "'.", ex);
                }
            }
        }

        // -------------------------------------------------------------------
        private string indentString(string inputString, int numSpaces)
        {
            string lineBreakToken, indentedString;
            lineBreakToken = Environment.NewLine;
            indentedString = new string(' ', numSpaces) + inputString;
            // Indents every line, not just the first: "a" + NewLine + "b" with 3 becomes "   a" +
            // NewLine + "   b", and a trailing NewLine leaves three trailing spaces.
            indentedString = indentedString.Replace(lineBreakToken, lineBreakToken + new string(' ', numSpaces));
            return indentedString;
        }
    }
}
