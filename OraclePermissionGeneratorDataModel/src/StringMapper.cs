/*
 * Immutable pair of strings, each kept as given, null included; the collections compare both parts
 * with ordinal string equality.
 */
namespace OraclePermissionGeneratorDataModel
{
    public class StringMapper : IStringMapper
    {
        private string mappedFrom;
        private string mappedTo;

        public StringMapper(string mappedFrom, string mappedTo)
        {
            this.mappedFrom = mappedFrom;
            this.mappedTo = mappedTo;
        }

        public string MappedFrom
        { get { return this.mappedFrom; } }

        public string MappedTo
        { get { return this.mappedTo; } }
    }
}
