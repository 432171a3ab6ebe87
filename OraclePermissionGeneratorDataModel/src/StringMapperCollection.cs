/*
 * A list of string pairs that may hold duplicates and is searched by linear scans. Lookups use
 * ordinal, case-sensitive string equality, and query results keep the list's order. GetMappings
 * and GetDistinctMappedFromItems return new lists that callers may change freely, while
 * enumeration runs over the live internal list.
 */
using System.Collections;
using System.Collections.Generic;

namespace OraclePermissionGeneratorDataModel
{
    /// <summary>
    /// Pairs in the order they were added.
    /// </summary>
    public class StringMapperCollection : IStringMapperCollection
    {
        private List<IStringMapper> stringMappers = new List<IStringMapper>();

        public void Add(string mappedFrom, string mappedTo)
        {
            // No duplicate check: adding the same pair twice stores it twice.
            this.stringMappers.Add(new StringMapper(mappedFrom, mappedTo));
        }

        public void Remove(string mappedFrom, string mappedTo)
        {
            // Removes every matching copy; no match leaves the list unchanged.
            this.stringMappers.RemoveAll(delegate(IStringMapper mapper)
                                         { return mapper.MappedFrom == mappedFrom && mapper.MappedTo == mappedTo; });
        }

        public bool Contains(string mappedFrom, string mappedTo)
        {
            // True when any pair matches both parts.
            return GetMappings(mappedFrom).Contains(mappedTo);
        }

        public List<string> GetMappings(string mappedFrom)
        {
            List<string> mappings = new List<string>();
            foreach (IStringMapper mapper in this.stringMappers)
            {
                if (mapper.MappedFrom == mappedFrom)
                {
                    mappings.Add(mapper.MappedTo);
                }
            }
            return mappings;
        }

        public List<string> GetDistinctMappedFromItems()
        {
            List<string> items = new List<string>();
            foreach (IStringMapper mapper in this.stringMappers)
            {
                // List.Contains makes this quadratic in the count; the first occurrence fixes the
                // position, e.g. pairs (A,x), (B,y), (A,z) give A, B.
                if (!items.Contains(mapper.MappedFrom))
                {
                    items.Add(mapper.MappedFrom);
                }
            }
            return items;
        }

        public IEnumerator<IStringMapper> GetEnumerator()
        {
            // Live enumerator: adding or removing a pair during a foreach throws
            // InvalidOperationException.
            return this.stringMappers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
