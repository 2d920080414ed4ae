using System.Collections;
using System.Collections.Generic;

namespace DBAccessHelp
{
    /// <summary>
    /// Key/value lookup list for a field (id to display text). It keeps the pairs in the order
    /// they were added, so GetKey(i) is the key of the i-th pair enumerated.
    /// </summary>
    public class MasterList<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private List<KeyValuePair<TKey, TValue>> _items = new List<KeyValuePair<TKey, TValue>>();

        public void Add(TKey key, TValue value)
        {
            _items.Add(new KeyValuePair<TKey, TValue>(key, value));
        }

        public TKey GetKey(int index)
        {
            return _items[index].Key;
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
