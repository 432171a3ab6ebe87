using System.Collections.Generic;

namespace OraclePermissionGeneratorDataModel
{
    public interface IStringMapperCollection : IEnumerable<IStringMapper>
    {
        /// <summary>
        /// The MappedTo values of every pair whose MappedFrom is mappedFrom.
        /// </summary>
        List<string> GetMappings(string mappedFrom);
        List<string> GetDistinctMappedFromItems();
    }
}
