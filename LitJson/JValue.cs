using System;

namespace LitJson {
    /// <summary>
    /// Base of every JSON value; ValueType tells which kind it is.
    /// </summary>
    public abstract class JValue {
        public abstract JValueType ValueType { get; }
    }
}
