/*
 * Represents a JSON object as a JValue by wrapping a Dictionary<string, JValue> and forwarding
 * each operation to it, with ValueType always reporting Dictionary. The public members cover keyed
 * access, while the key and value views and the pair-based ICollection members are implemented
 * explicitly, so they are reachable only through the interfaces. As with Dictionary, enumeration
 * order is not guaranteed to match insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LitJson {
    public sealed class JObject : JValue, IDictionary<string, JValue> {
        /// <summary>
        /// Uses the default string comparer, so keys are case-sensitive, and a null key throws
        /// ArgumentNullException.
        /// </summary>
        Dictionary<string, JValue> _value;

        public override JValueType ValueType {
            get { return JValueType.Dictionary; }
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException on get, while set adds the key or silently
        /// replaces the existing value.
        /// </summary>
        public JValue this[string key] {
            get { return _value[key]; }
            set { _value[key] = value; }
        }

        public int Count {
            get { return _value.Count; }
        }

        public JObject() {
            _value = new Dictionary<string, JValue>();
        }

        public JObject(int capacity) {
            _value = new Dictionary<string, JValue>(capacity);
        }

        /// <summary>
        /// Unlike the indexer setter, this throws ArgumentException when the key already exists.
        /// </summary>
        public void Add(string key, JValue value) {
            _value.Add(key, value);
        }

        public bool ContainsKey(string key) {
            return _value.ContainsKey(key);
        }

        public bool Remove(string key) {
            return _value.Remove(key);
        }

        public void Clear() {
            _value.Clear();
        }

        /// <summary>
        /// Use this instead of the indexer to probe for a key without an exception; when it returns
        /// false, value is null.
        /// </summary>
        public bool TryGetValue(string key, out JValue value) {
            return _value.TryGetValue(key, out value);
        }

        /// <summary>
        /// Returns the dictionary's struct enumerator so foreach avoids boxing; the interface
        /// versions below box it.
        /// </summary>
        public Dictionary<string, JValue>.Enumerator GetEnumerator() {
            return _value.GetEnumerator();
        }

        #region ICollection Properties
        /// <summary>
        /// Keys and Values are live views of the dictionary, not copies, so later changes to the
        /// object show through them.
        /// </summary>
        ICollection<string> IDictionary<string, JValue>.Keys {
            get { return _value.Keys; }
        }

        ICollection<JValue> IDictionary<string, JValue>.Values {
            get { return _value.Values; }
        }

        bool ICollection<KeyValuePair<string, JValue>>.IsReadOnly {
            get {
                return ((IDictionary<string, JValue>)_value).IsReadOnly;
            }
        }

        /// <summary>
        /// The cast is needed because Dictionary implements these pair-based members only
        /// explicitly.
        /// </summary>
        void ICollection<KeyValuePair<string, JValue>>.Add(KeyValuePair<string, JValue> item) {
            ((IDictionary<string, JValue>)_value).Add(item);
        }

        /// <summary>
        /// Matches both the key and the value, so a pair with the right key but a different value
        /// is not found.
        /// </summary>
        bool ICollection<KeyValuePair<string, JValue>>.Contains(KeyValuePair<string, JValue> item) {
            return ((IDictionary<string, JValue>)_value).Contains(item);
        }

        void ICollection<KeyValuePair<string, JValue>>.CopyTo(KeyValuePair<string, JValue>[] array, int arrayIndex) {
            ((IDictionary<string, JValue>)_value).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<string, JValue>>.Remove(KeyValuePair<string, JValue> item) {
            return ((IDictionary<string, JValue>)_value).Remove(item);
        }
        #endregion

        #region IEnumerable Methods
        IEnumerator<KeyValuePair<string, JValue>> IEnumerable<KeyValuePair<string, JValue>>.GetEnumerator() {
            return _value.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return _value.GetEnumerator();
        }
        #endregion
    }
}
