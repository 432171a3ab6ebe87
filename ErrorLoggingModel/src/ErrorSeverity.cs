/*
 * Severity levels numbered from Critical as 1; none has value zero.
 */
namespace ErrorLoggingModel
{
    public enum ErrorSeverity
    {
          Critical = 1
        , Serious
        , Warning
        , HighLevelDebug
        , GranularDebug
        , Information
    }
}
