/*
 * Public-field data record describing one entry for ApplicationErrorLogger.LogError. Number,
 * Severity and CausingException may be null; the logger then prints them as empty or uses its
 * default header.
 */
using System;

namespace ErrorLoggingModel
{
    public class ApplicationError
    {
        public Nullable<int> Number;
        public string Source;
        public string Description;
        public Nullable<ErrorSeverity> Severity;
        public Exception CausingException;

        public ApplicationError()
        {
        }
        public ApplicationError(Nullable<int> number, string source,
            string description, Nullable<ErrorSeverity> severity, Exception causingException)
        {
            this.Number           = number;
            this.Source           = source;
            this.Description      = description;
            this.Severity         = severity;
            this.CausingException = causingException;
        }
    }
}
