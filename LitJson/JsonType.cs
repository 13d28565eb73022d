/*
 * Declares the token kinds reported while reading JSON, the internal states that track where in an
 * array or object reading currently is, and the kinds of JValue.
 */
using System;

namespace LitJson
{
    public enum JsonToken
    {
        None,

        ObjectStart,
        PropertyName,
        ObjectEnd,

        ArrayStart,
        ArrayEnd,

        Int,
        Long,
        Double,

        String,

        Boolean,

        Null
    }

    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    /// <summary>
    /// JArray reports List and JObject reports Dictionary.
    /// </summary>
    public enum JValueType {
        Unknown,   
        Int,
        Float,    
        Bool,
        String,
        Dictionary,
        List
    }
}
