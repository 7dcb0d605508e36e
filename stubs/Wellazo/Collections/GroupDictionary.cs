// Stand-in for the maker's Wellazo.Collections library (not available here): GroupDictionary keeps
// the values added under one key together, keys in the order they were first added.
using System.Collections.Generic;

namespace Wellazo.Collections
{
    public class GroupDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value)
        {
            List<TValue> group;
            if (!TryGetValue(key, out group))
            {
                group = new List<TValue>();
                Add(key, group);
            }
            group.Add(value);
        }
    }
}
