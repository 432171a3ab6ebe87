namespace OraclePermissionGeneratorDataInterfaceModel
{
    /// <summary>
    /// ValidationError holds a message the user can act on when IsValid is false.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(bool isValid, string validationError)
        {
            IsValid = isValid;
            ValidationError = validationError;
        }

        public bool IsValid { get; private set; }
        public string ValidationError { get; private set; }
    }
}
