/*
 * Defines small data-contract carriers: a value paired with a description, holders for
 * optimization lists and property definitions, and single-value wrappers for double, int, ulong,
 * bool, string, Guid and object. Each wrapper implements IEquatable<Object> explicitly, so value
 * comparison is only reached through that interface, while an ordinary Equals call keeps reference
 * equality. Wrappers that implement IEmpty mark "no value" with a sentinel stored in Value itself
 * (MinValue, zero or the empty string), so that sentinel cannot also be a real value. ToString
 * returns the wrapped value's text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyneLin.WsLib
{

    [DataContract]
    public class EnumRec<T>
    {
        [DataMember]
        public T Value { get; set; }

        [DataMember]
        public string Description { get; set; }

        public EnumRec () { }

        public EnumRec ( T value, String? description )
        {
            Value = value;
            Description = description;
        }

        /// <summary>
        /// Shows only Description, so records with different values but the same description print
        /// the same. A null Description yields null.
        /// </summary>
        public override string? ToString ()
        {
            return Description?.ToString ();
        }
    }


    [DataContract]
    public class OptimalizationResult<T>
    {
        [DataMember]
        public List<T> Values { get; set; }
    }


    [DataContract]
    public class OptimizedPropDef
    {
        [DataMember]
        public string? ObjectId { get; set; }

        [DataMember]
        public string? PropertyId { get; set; }

        [DataMember]
        public OptimizedPropertyType PropertyType { get; set; }

        [DataMember]
        public string? Values { get; set; }
    }


    [DataContract]
    public class PropOptimalizationSetting
    {
        public PropOptimalizationSetting()
        {
            // Only instances built through this constructor start with an empty list.
            // DataContractSerializer creates objects without running constructors, so after
            // deserialization the list comes from the payload.
            OptimizedPropDefinitions = new List<OptimizedPropDef>();
        }

        [DataMember]
        public List<OptimizedPropDef> OptimizedPropDefinitions { get; set; }
    }

    [DataContract]
    public class DoubleParam : IEquatable<Object>, IEmpty
    {
        [DataMember]
        public double Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            DoubleParam dp = other as DoubleParam;
            // Compares magnitudes with a 1E-10 tolerance. Because both sides go through Math.Abs,
            // 2.5 equals -2.5, and 1.0 equals 1.00000000005.
            if ( dp == null || Math.Abs ( Math.Abs ( Value ) - Math.Abs ( dp.Value ) ) > 1E-10 )
                return false;
            else
                return true;
        }

        bool IEmpty.IsEmpty ()
        {
            // double.MinValue, about -1.8E308, is the empty marker, so a stored value of exactly
            // that size reads as empty.
            return Value == double.MinValue;
        }

        void IEmpty.SetEmpty ()
        {
            Value = double.MinValue;
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }

    [DataContract]
    public class IntParam : IEquatable<Object>, IEmpty
    {
        [DataMember]
        public int Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            IntParam dp = other as IntParam;
            return dp != null && Value.Equals ( dp.Value );
        }

        bool IEmpty.IsEmpty ()
        {
            // int.MinValue (-2147483648) marks empty, so that value cannot be stored as a real
            // number.
            return Value == int.MinValue;
        }

        void IEmpty.SetEmpty ()
        {
            Value = int.MinValue;
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }

    [DataContract]
    public class InsignedLongParam : IEquatable<Object>, IEmpty
    {
        [DataMember]
        public ulong Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            // Equality requires this exact class, so an InsignedLongParam never equals an
            // UnsignedLongParam with the same Value.
            InsignedLongParam dp = other as InsignedLongParam;
            return dp != null && Value.Equals ( dp.Value );
        }

        bool IEmpty.IsEmpty ()
        {
            // Zero is the empty marker, so a genuine 0 cannot be told apart from empty.
            return Value == default ( ulong );
        }

        void IEmpty.SetEmpty ()
        {
            Value = default ( ulong );
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }

    [DataContract]
    public class BoolParam : IEquatable<Object>
    {
        [DataMember]
        public bool Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            BoolParam dp = other as BoolParam;
            return dp != null && Value.Equals ( dp.Value );
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }

    [DataContract]
    public class StringParam : IEquatable<Object>, IEmpty
    {
        [DataMember]
        public string Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            StringParam dp = other as StringParam;
            // Ordinal comparison; two null values are equal.
            return dp != null && string.Equals ( Value, dp.Value );
        }

        bool IEmpty.IsEmpty ()
        {
            // Only "" counts as empty; a null Value does not pass this test.
            return Value == "";
        }

        void IEmpty.SetEmpty ()
        {
            Value = "";
        }

        public override string? ToString ()
        {
            // Returns Value unchanged, so it may be null.
            return Value;
        }
    }

    [DataContract]
    public class GuidParam : IEquatable<Object>
    {
        [DataMember]
        public Guid Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            GuidParam dp = other as GuidParam;
            return dp != null && Value.Equals ( dp.Value );
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }

    [DataContract]
    public class UnsignedLongParam : IEquatable<Object>, IEmpty
    {
        [DataMember]
        public ulong Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            UnsignedLongParam dp = other as UnsignedLongParam;
            return dp != null && Value.Equals ( dp.Value );
        }

        bool IEmpty.IsEmpty ()
        {
            // As in InsignedLongParam, zero doubles as the empty marker.
            return Value == default ( ulong );
        }

        void IEmpty.SetEmpty ()
        {
            Value = default ( ulong );
        }

        public override string? ToString ()
        {
            return Value.ToString ();
        }
    }


    [DataContract]
    public class ObjectParam : IEquatable<Object>
    {
        [DataMember]
        public object Value { get; set; }

        bool IEquatable<Object>.Equals ( Object other )
        {
            ObjectParam dp = other as ObjectParam;
            // object.Equals treats two nulls as equal and otherwise uses Value's own Equals.
            return dp != null && object.Equals ( Value, dp.Value );
        }

        public override string? ToString ()
        {
            // A null Value prints as an empty string instead of throwing.
            if ( Value != null )

                return Value.ToString ();
            else
                return string.Empty;
        }
    }
}
