/*
 * Represents a JSON array as a JValue by wrapping a List<JValue> and forwarding each list
 * operation to it, so indexing, insertion and removal behave exactly as List<T> does, including
 * its exceptions. ValueType always reports List, which is how callers holding a plain JValue tell
 * an array apart. AddArray appends a converted typed array and returns the same instance so calls
 * can be chained.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LitJson {
	public sealed class JArray : JValue, IList<JValue> {

        /// <summary>
        /// Sole storage for the elements; it is created in both constructors, so it is never null
        /// once an instance exists.
        /// </summary>
        List<JValue> _value;

        public override JValueType ValueType {
            get { return JValueType.List; }
        }

        /// <summary>
        /// Out-of-range indexes throw ArgumentOutOfRangeException from the list; the setter
        /// replaces an element but cannot append one.
        /// </summary>
        public JValue this[int index] {
            get { return _value[index]; }
            set { _value[index] = value; }
        }

        public int Count {
            get { return _value.Count; }
        }

        public JArray() {
            _value = new List<JValue>();
        }

        public JArray(int initialCapacity) {
            _value = new List<JValue>(initialCapacity);
        }

        public void Add(JValue item)
        {
            _value.Add(item);
        }

        /// <summary>
        /// A null array is ignored and nothing is added. Otherwise each element goes through the
        /// converter in order, and if the converter throws, the items already converted stay in the
        /// list.
        /// </summary>
        public JArray AddArray<T>(T[] array, Converter<T, JValue> converter)
        {
            if (array != null)
            {
                // Grows capacity once up front, so the loop does not trigger repeated
                // reallocation; for example, a capacity of 4 plus a 5-element array becomes 9.
                _value.Capacity += array.Length;
                foreach(T item in array)
                {
                    _value.Add(converter(item));
                }
            }
            return this;
        }

        public void Clear() {
            _value.Clear();
        }

        public bool Contains(JValue item) {
            return _value.Contains(item);
        }        

        public int IndexOf(JValue item) {
            return _value.IndexOf(item);
        }

        public void Insert(int index, JValue item) {
            _value.Insert(index, item);
        }

        public bool Remove(JValue item) {
            return _value.Remove(item);
        }

        public void RemoveAt(int index) {
            _value.RemoveAt(index);
        }

        /// <summary>
        /// Returning the list's struct enumerator lets foreach over a JArray avoid boxing, whereas
        /// the interface versions below return it boxed.
        /// </summary>
        public List<JValue>.Enumerator GetEnumerator() {
            return _value.GetEnumerator();
        }

        #region ICollection Properties
        void ICollection<JValue>.CopyTo(JValue[] array, int arrayIndex) {
            _value.CopyTo(array, arrayIndex);
        }
        bool ICollection<JValue>.IsReadOnly {
            get { return ((IList<JValue>)_value).IsReadOnly; }
        }
        #endregion

        #region IEnumerable Methods
        IEnumerator<JValue> IEnumerable<JValue>.GetEnumerator() {
            return _value.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return _value.GetEnumerator();
        }
        #endregion
    }
}
