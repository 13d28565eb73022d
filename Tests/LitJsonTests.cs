/*
 * Checks that JArray acts as an ordered list of JValues that allows duplicates, and that AddArray
 * converts and appends in order and returns the array. It also checks that JObject acts as a
 * string-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using Xunit;

public class LitJsonTests
{
    [Fact]
    public void JArrayKeepsAnOrderedList()
    {
        JValue a = new JArray(), b = new JObject(), c = new JArray();
        JArray array = new JArray();
        array.Add(a);
        array.Add(c);
        // Inserting at 1 puts b between a and c.
        array.Insert(1, b);
        Assert.True(((IEnumerable<JValue>)array).SequenceEqual(new[] { a, b, c }));
        List<JValue> seen = new List<JValue>();
        foreach (JValue item in array)
            seen.Add(item);
        Assert.True(seen.SequenceEqual(new[] { a, b, c }));
        Assert.Same(b, array[1]);
        Assert.Equal(2, array.IndexOf(c));
        array[2] = a;
        // The list is now [a, b, a], and IndexOf returns the first match, 0.
        Assert.Equal(0, array.IndexOf(a));
        Assert.True(array.Contains(b) && array.Remove(b));
        bool contains = array.Contains(b);
        Assert.False(contains);
        // After removing b the list is [a, a]; RemoveAt(0) leaves a single a.
        array.RemoveAt(0);
        Assert.Single(array);
        Assert.Throws<ArgumentOutOfRangeException>(() => array[1]);
        array.Clear();
        Assert.Empty(array);
        Assert.Equal(JValueType.List, array.ValueType);
    }

    [Fact]
    public void AddArrayConvertsEachElementInOrderAndChains()
    {
        JArray array = new JArray();
        // Each call returns the same array, and a null source adds nothing, so only the two
        // converted ints remain.
        Assert.Same(array, array.AddArray(new[] { 2, 0 }, n => new JArray(n)).AddArray<int>(null, n => null));
        Assert.Equal(2, array.Count);
        array.AddArray(new[] { "x" }, s => new JObject());
        Assert.Equal(new[] { JValueType.List, JValueType.List, JValueType.Dictionary }, ((IEnumerable<JValue>)array).Select(v => v.ValueType));
    }

    [Fact]
    public void JObjectKeysValuesByName()
    {
        JValue a = new JArray(), b = new JArray();
        JObject obj = new JObject();
        obj.Add("a", a);
        obj["b"] = a;
        // Setting an existing key replaces its value, so Count stays 2.
        obj["b"] = b;
        Assert.Equal(2, obj.Count);
        Assert.Same(b, obj["b"]);
        Assert.Throws<KeyNotFoundException>(() => obj["c"]);
        // Add, unlike the indexer, rejects a key that is already present.
        Assert.Throws<ArgumentException>(() => obj.Add("a", b));
        JValue found;
        Assert.True(obj.TryGetValue("a", out found));
        Assert.Same(a, found);
        IDictionary<string, JValue> dictionary = obj;
        // Pair lookup matches the value as well as the key.
        Assert.True(dictionary.Contains(new KeyValuePair<string, JValue>("a", a)));
        Assert.False(dictionary.Contains(new KeyValuePair<string, JValue>("a", b)));
        Assert.True(obj.Remove("a"));
        Assert.False(obj.ContainsKey("a"));
        Assert.Equal("b", dictionary.Keys.Single());
        Assert.Same(b, dictionary.Values.Single());
        Assert.Equal(JValueType.Dictionary, obj.ValueType);
    }
}
