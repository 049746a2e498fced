using System;
using System.Runtime.Serialization;

namespace zennoLin.egu_terminal
{
    /// <summary>
    /// Json type with data contract
    /// one selected outcome of a forecast. A value type: the slips fill new arrays of it in place.
    /// </summary>
    [DataContract]
    public struct Outcome
    {
        [DataMember]
        public string name;
    }

    /// <summary>
    /// Json type with data contract
    /// one item of meta-data: its name, its type ("TEXT" or "NUMBER") and its value.
    /// </summary>
    [DataContract]
    public struct Attribute
    {
        [DataMember]
        public string name;
        [DataMember]
        public string type;
        [DataMember]
        public object data;
    }
}
