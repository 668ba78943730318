/*
 * Defines two protocol buffer message classes: Member, which holds an identifier, a name, a member
 * type, an ordered list of segments, two mirror flags, alignment, insertion point and eccentricity
 * settings with optional begin and end offset vectors; and SectionParameter, a named value holding
 * at most one of a double, an int, a bool or a string. Each class is parsed through its static
 * Parser, which creates an empty instance and fills it in InternalMergeFrom. Each is serialized
 * through WriteTo, which passes control to InternalWriteTo, and CalculateSize must report the same
 * byte count that InternalWriteTo produces. Member fields that hold their default value are
 * skipped when writing, hashing and merging. Tags the class does not recognize are kept in
 * _unknownFields and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrideZa.BimLinkHub.Contracts {

  #region Messages
  /// <summary>
  /// Mutable message: setters change the instance in place, so code that needs an independent
  /// snapshot should call Clone; the debugger display shows the JSON text produced by ToString.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Member : pb::IMessage<Member>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser instance serves every caller; its factory creates a new Member for each parse, so
    /// parsed results do not share field state.
    /// </summary>
    private static readonly pb::MessageParser<Member> _parser = new pb::MessageParser<Member>(() => new Member());
    /// <summary>
    /// Collects fields read from input whose tag matches no case in InternalMergeFrom; it stays
    /// null until the first such field arrives and is then written, sized, compared and hashed
    /// along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Member> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 picks Member's entry from the message list of the file descriptor; it has to match
      // Member's position there, or reflection and JSON formatting would describe a different
      // message.
      get { return global::PrideZa.BimLinkHub.Contracts.PhysicalModelReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Member() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Member(Member other) : this() {
      // Strings and enums are immutable and are copied directly, the segment list goes through
      // RepeatedField.Clone, and each eccentricity vector is cloned only when present, so a null
      // stays null in the copy.
      nativeId_ = other.nativeId_;
      name_ = other.name_;
      type_ = other.type_;
      segments_ = other.segments_.Clone();
      mirrorY_ = other.mirrorY_;
      mirrorZ_ = other.mirrorZ_;
      alignment_ = other.alignment_;
      insertionPoint_ = other.insertionPoint_;
      eccentricityReference_ = other.eccentricityReference_;
      eccentricityBegin_ = other.eccentricityBegin_ != null ? other.eccentricityBegin_.Clone() : null;
      eccentricityEnd_ = other.eccentricityEnd_ != null ? other.eccentricityEnd_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Member Clone() {
      return new Member(this);
    }

    /// <summary>Field number for the "native_id" field.</summary>
    public const int NativeIdFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null, and the setter rejects null, so the Length checks on NativeId
    /// elsewhere in the class need no null test.
    /// </summary>
    private string nativeId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string NativeId {
      get { return nativeId_; }
      set {
        nativeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// Beam is the default, so a Member whose Type is Beam writes no tag 24 and looks the same on
    /// the wire as one whose type was never set.
    /// </summary>
    private global::PrideZa.BimLinkHub.Contracts.Member1DType type_ = global::PrideZa.BimLinkHub.Contracts.Member1DType.Beam;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.Member1DType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "segments" field.</summary>
    public const int SegmentsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2 (length-delimited): (4 &lt;&lt; 3) | 2 = 34; the same
    /// codec is used for writing and for reading entries back in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrideZa.BimLinkHub.Contracts.MemberSegment> _repeated_segments_codec
        = pb::FieldCodec.ForMessage(34, global::PrideZa.BimLinkHub.Contracts.MemberSegment.Parser);
    /// <summary>
    /// Readonly with no setter on the property, so callers change the segments through the returned
    /// list and cannot swap in a different list.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrideZa.BimLinkHub.Contracts.MemberSegment> segments_ = new pbc::RepeatedField<global::PrideZa.BimLinkHub.Contracts.MemberSegment>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrideZa.BimLinkHub.Contracts.MemberSegment> Segments {
      get { return segments_; }
    }

    /// <summary>Field number for the "mirror_y" field.</summary>
    public const int MirrorYFieldNumber = 5;
    /// <summary>
    /// False is the default and is not written; only true produces tag 40, which is (5 &lt;&lt; 3)
    /// | 0, followed by a single byte.
    /// </summary>
    private bool mirrorY_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MirrorY {
      get { return mirrorY_; }
      set {
        mirrorY_ = value;
      }
    }

    /// <summary>Field number for the "mirror_z" field.</summary>
    public const int MirrorZFieldNumber = 6;
    private bool mirrorZ_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MirrorZ {
      get { return mirrorZ_; }
      set {
        mirrorZ_ = value;
      }
    }

    /// <summary>Field number for the "alignment" field.</summary>
    public const int AlignmentFieldNumber = 7;
    /// <summary>
    /// Center is the default, so it is left out of the output, the hash and merges, just as Beam is
    /// for Type.
    /// </summary>
    private global::PrideZa.BimLinkHub.Contracts.Alignment alignment_ = global::PrideZa.BimLinkHub.Contracts.Alignment.Center;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.Alignment Alignment {
      get { return alignment_; }
      set {
        alignment_ = value;
      }
    }

    /// <summary>Field number for the "insertion_point" field.</summary>
    public const int InsertionPointFieldNumber = 8;
    private global::PrideZa.BimLinkHub.Contracts.InsertionPoints insertionPoint_ = global::PrideZa.BimLinkHub.Contracts.InsertionPoints.CenterOfGravity;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.InsertionPoints InsertionPoint {
      get { return insertionPoint_; }
      set {
        insertionPoint_ = value;
      }
    }

    /// <summary>Field number for the "eccentricity_reference" field.</summary>
    public const int EccentricityReferenceFieldNumber = 9;
    /// <summary>
    /// LocalCoordinateSystem is the default value and is skipped in the same way as the other enum
    /// defaults.
    /// </summary>
    private global::PrideZa.BimLinkHub.Contracts.EccentricityReference eccentricityReference_ = global::PrideZa.BimLinkHub.Contracts.EccentricityReference.LocalCoordinateSystem;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.EccentricityReference EccentricityReference {
      get { return eccentricityReference_; }
      set {
        eccentricityReference_ = value;
      }
    }

    /// <summary>Field number for the "eccentricity_begin" field.</summary>
    public const int EccentricityBeginFieldNumber = 10;
    /// <summary>
    /// Null means absent; unlike the scalar fields, a message field tells unset apart from set, and
    /// a present Vector3 is written even when its own fields hold defaults.
    /// </summary>
    private global::PrideZa.BimLinkHub.Contracts.Vector3 eccentricityBegin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.Vector3 EccentricityBegin {
      get { return eccentricityBegin_; }
      set {
        // Assigning null removes the field, because this setter has no null check, unlike the
        // string setters.
        eccentricityBegin_ = value;
      }
    }

    /// <summary>Field number for the "eccentricity_end" field.</summary>
    public const int EccentricityEndFieldNumber = 11;
    private global::PrideZa.BimLinkHub.Contracts.Vector3 eccentricityEnd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrideZa.BimLinkHub.Contracts.Vector3 EccentricityEnd {
      get { return eccentricityEnd_; }
      set {
        eccentricityEnd_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Member);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Member other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NativeId != other.NativeId) return false;
      if (Name != other.Name) return false;
      if (Type != other.Type) return false;
      if(!segments_.Equals(other.segments_)) return false;
      if (MirrorY != other.MirrorY) return false;
      if (MirrorZ != other.MirrorZ) return false;
      if (Alignment != other.Alignment) return false;
      if (InsertionPoint != other.InsertionPoint) return false;
      if (EccentricityReference != other.EccentricityReference) return false;
      // object.Equals treats two nulls as equal and one null as unequal, so a missing vector and a
      // present one never match.
      if (!object.Equals(EccentricityBegin, other.EccentricityBegin)) return false;
      if (!object.Equals(EccentricityEnd, other.EccentricityEnd)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the non-default fields, which matches the fields that
      // Equals can tell apart, so members that compare equal hash the same.
      int hash = 1;
      if (NativeId.Length != 0) hash ^= NativeId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Type != global::PrideZa.BimLinkHub.Contracts.Member1DType.Beam) hash ^= Type.GetHashCode();
      hash ^= segments_.GetHashCode();
      if (MirrorY != false) hash ^= MirrorY.GetHashCode();
      if (MirrorZ != false) hash ^= MirrorZ.GetHashCode();
      if (Alignment != global::PrideZa.BimLinkHub.Contracts.Alignment.Center) hash ^= Alignment.GetHashCode();
      if (InsertionPoint != global::PrideZa.BimLinkHub.Contracts.InsertionPoints.CenterOfGravity) hash ^= InsertionPoint.GetHashCode();
      if (EccentricityReference != global::PrideZa.BimLinkHub.Contracts.EccentricityReference.LocalCoordinateSystem) hash ^= EccentricityReference.GetHashCode();
      if (eccentricityBegin_ != null) hash ^= EccentricityBegin.GetHashCode();
      if (eccentricityEnd_ != null) hash ^= EccentricityEnd.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for logs and the debugger through JsonFormatter's diagnostic mode.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Passes the message to the buffer-based writer, which calls InternalWriteTo below.
      // Enclosing messages size their length prefixes from CalculateSize, so the two must agree.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, each as a one-byte tag and then its
      // value; tag 10 is (1 << 3) | 2 for a length-delimited string, and tag 24 is (3 << 3) | 0
      // for a varint. A Member with every field at its default and no unknown fields writes no
      // bytes.
      if (NativeId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(NativeId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Type != global::PrideZa.BimLinkHub.Contracts.Member1DType.Beam) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      // Each segment is written as its own tag 34 entry with a length prefix; an empty list writes
      // nothing.
      segments_.WriteTo(ref output, _repeated_segments_codec);
      if (MirrorY != false) {
        output.WriteRawTag(40);
        output.WriteBool(MirrorY);
      }
      if (MirrorZ != false) {
        output.WriteRawTag(48);
        output.WriteBool(MirrorZ);
      }
      if (Alignment != global::PrideZa.BimLinkHub.Contracts.Alignment.Center) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Alignment);
      }
      if (InsertionPoint != global::PrideZa.BimLinkHub.Contracts.InsertionPoints.CenterOfGravity) {
        output.WriteRawTag(64);
        output.WriteEnum((int) InsertionPoint);
      }
      if (EccentricityReference != global::PrideZa.BimLinkHub.Contracts.EccentricityReference.LocalCoordinateSystem) {
        output.WriteRawTag(72);
        output.WriteEnum((int) EccentricityReference);
      }
      // Presence is tested on the field, not by comparing values; tag 82 is (10 << 3) | 2 and tag
      // 90 is (11 << 3) | 2.
      if (eccentricityBegin_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(EccentricityBegin);
      }
      if (eccentricityEnd_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(EccentricityEnd);
      }
      // Unknown fields are written after all known fields, whatever position they held in the
      // input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each known field adds one tag byte plus its encoded value. For example, NativeId "ab" adds
      // 1 for the tag plus ComputeStringSize's 1 length byte and 2 data bytes, for a total of 4.
      int size = 0;
      if (NativeId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NativeId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Type != global::PrideZa.BimLinkHub.Contracts.Member1DType.Beam) {
        // Enums are sized as int32 varints, so a negative enum value would cost 1 + 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      size += segments_.CalculateSize(_repeated_segments_codec);
      if (MirrorY != false) {
        // A bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (MirrorZ != false) {
        size += 1 + 1;
      }
      if (Alignment != global::PrideZa.BimLinkHub.Contracts.Alignment.Center) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Alignment);
      }
      if (InsertionPoint != global::PrideZa.BimLinkHub.Contracts.InsertionPoints.CenterOfGravity) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InsertionPoint);
      }
      if (EccentricityReference != global::PrideZa.BimLinkHub.Contracts.EccentricityReference.LocalCoordinateSystem) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) EccentricityReference);
      }
      if (eccentricityBegin_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its own
        // CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EccentricityBegin);
      }
      if (eccentricityEnd_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EccentricityEnd);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Member other) {
      if (other == null) {
        return;
      }
      if (other.NativeId.Length != 0) {
        NativeId = other.NativeId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Type != global::PrideZa.BimLinkHub.Contracts.Member1DType.Beam) {
        Type = other.Type;
      }
      // Appends other's segments after the existing ones, so merging twice from the same source
      // leaves each of its segments in the list twice.
      segments_.Add(other.segments_);
      if (other.MirrorY != false) {
        MirrorY = other.MirrorY;
      }
      if (other.MirrorZ != false) {
        MirrorZ = other.MirrorZ;
      }
      if (other.Alignment != global::PrideZa.BimLinkHub.Contracts.Alignment.Center) {
        Alignment = other.Alignment;
      }
      if (other.InsertionPoint != global::PrideZa.BimLinkHub.Contracts.InsertionPoints.CenterOfGravity) {
        InsertionPoint = other.InsertionPoint;
      }
      if (other.EccentricityReference != global::PrideZa.BimLinkHub.Contracts.EccentricityReference.LocalCoordinateSystem) {
        EccentricityReference = other.EccentricityReference;
      }
      // Nested messages merge recursively: a missing target vector is first created empty, and
      // then other's vector is merged into it, so vector fields set only on this side survive.
      if (other.eccentricityBegin_ != null) {
        if (eccentricityBegin_ == null) {
          EccentricityBegin = new global::PrideZa.BimLinkHub.Contracts.Vector3();
        }
        EccentricityBegin.MergeFrom(other.EccentricityBegin);
      }
      if (other.eccentricityEnd_ != null) {
        if (eccentricityEnd_ == null) {
          EccentricityEnd = new global::PrideZa.BimLinkHub.Contracts.Vector3();
        }
        EccentricityEnd.MergeFrom(other.EccentricityEnd);
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads fields from the stream into this instance, and they merge into existing values by
      // the same rules as InternalMergeFrom.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the limit of the nested message currently
      // being read, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits hold the wire type, and 4 marks the end of a group; returning hands
      // control back to the reader of the enclosing group instead of treating the marker as data.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not matched below is kept rather than rejected, and that includes a known
            // field number arriving with another wire type. For example, field 1 sent as a varint
            // has tag 8, not 10, and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            NativeId = input.ReadString();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            // The raw int is cast without a range check, so a value Member1DType does not declare
            // is kept as a number and written back unchanged.
            Type = (global::PrideZa.BimLinkHub.Contracts.Member1DType) input.ReadEnum();
            break;
          }
          case 34: {
            // Each occurrence of tag 34 appends one segment, so repeated occurrences add up
            // instead of replacing each other.
            segments_.AddEntriesFrom(ref input, _repeated_segments_codec);
            break;
          }
          case 40: {
            // When a scalar tag appears more than once, the last value read replaces the earlier
            // ones.
            MirrorY = input.ReadBool();
            break;
          }
          case 48: {
            MirrorZ = input.ReadBool();
            break;
          }
          case 56: {
            Alignment = (global::PrideZa.BimLinkHub.Contracts.Alignment) input.ReadEnum();
            break;
          }
          case 64: {
            InsertionPoint = (global::PrideZa.BimLinkHub.Contracts.InsertionPoints) input.ReadEnum();
            break;
          }
          case 72: {
            EccentricityReference = (global::PrideZa.BimLinkHub.Contracts.EccentricityReference) input.ReadEnum();
            break;
          }
          case 82: {
            // Further occurrences of tag 82 merge into the existing Vector3 instead of replacing
            // it, in line with protobuf's rule for singular message fields.
            if (eccentricityBegin_ == null) {
              EccentricityBegin = new global::PrideZa.BimLinkHub.Contracts.Vector3();
            }
            input.ReadMessage(EccentricityBegin);
            break;
          }
          case 90: {
            if (eccentricityEnd_ == null) {
              EccentricityEnd = new global::PrideZa.BimLinkHub.Contracts.Vector3();
            }
            input.ReadMessage(EccentricityEnd);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Named parameter whose value is a oneof: value_ holds a boxed double, int, bool or string, and
  /// valueCase_ records which of them is active, so at most one is set at a time.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SectionParameter : pb::IMessage<SectionParameter>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SectionParameter> _parser = new pb::MessageParser<SectionParameter>(() => new SectionParameter());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SectionParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 picks SectionParameter's entry from the file descriptor's message list, and it
      // has to match that position.
      get { return global::PrideZa.BimLinkHub.Contracts.PhysicalModelReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SectionParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SectionParameter(SectionParameter other) : this() {
      name_ = other.name_;
      // The value is copied through its typed setter, which sets the case as well; when other's
      // case is None nothing is assigned and the copy stays None.
      switch (other.ValueCase) {
        case ValueOneofCase.Number:
          Number = other.Number;
          break;
        case ValueOneofCase.Integer:
          Integer = other.Integer;
          break;
        case ValueOneofCase.Flag:
          Flag = other.Flag;
          break;
        case ValueOneofCase.Text:
          Text = other.Text;
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SectionParameter Clone() {
      return new SectionParameter(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Number {
      // Reads 0 when a different case is active instead of casting the stored object, so reading
      // Number after Integer was set gives 0 rather than a cast error. Setting it replaces any
      // active case: after Integer = 5 and then Number = 2.5, ValueCase is Number and Integer
      // reads 0.
      get { return HasNumber ? (double) value_ : 0D; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.Number;
      }
    }
    /// <summary>Gets whether the "number" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumber {
      get { return valueCase_ == ValueOneofCase.Number; }
    }
    /// <summary>Clears the value of the "number" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumber() {
      // Clears only when Number is the active case; calling it while Text is set leaves Text
      // untouched.
      if (HasNumber) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "integer" field.</summary>
    public const int IntegerFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Integer {
      // Unboxing with (int) works only because HasInteger guarantees that the stored object is a
      // boxed int.
      get { return HasInteger ? (int) value_ : 0; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.Integer;
      }
    }
    /// <summary>Gets whether the "integer" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInteger {
      get { return valueCase_ == ValueOneofCase.Integer; }
    }
    /// <summary>Clears the value of the "integer" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInteger() {
      if (HasInteger) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "flag" field.</summary>
    public const int FlagFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Flag {
      get { return HasFlag ? (bool) value_ : false; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.Flag;
      }
    }
    /// <summary>Gets whether the "flag" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFlag {
      get { return valueCase_ == ValueOneofCase.Flag; }
    }
    /// <summary>Clears the value of the "flag" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFlag() {
      if (HasFlag) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Text {
      get { return HasText ? (string) value_ : ""; }
      set {
        // Rejects null, so a null in value_ only ever means that ClearValue ran or nothing was
        // set.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        valueCase_ = ValueOneofCase.Text;
      }
    }
    /// <summary>Gets whether the "text" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasText {
      get { return valueCase_ == ValueOneofCase.Text; }
    }
    /// <summary>Clears the value of the "text" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearText() {
      if (HasText) {
        ClearValue();
      }
    }

    /// <summary>
    /// Shared storage for every case; its runtime type follows valueCase_, which the getters check
    /// before they cast.
    /// </summary>
    private object value_;
    /// <summary>Enum of possible cases for the "value" oneof.</summary>
    public enum ValueOneofCase {
      /// <summary>
      /// Each case's number equals the field number of the member it stands for, and None means
      /// that no value is set.
      /// </summary>
      None = 0,
      Number = 2,
      Integer = 3,
      Flag = 4,
      Text = 5,
    }
    private ValueOneofCase valueCase_ = ValueOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueOneofCase ValueCase {
      get { return valueCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      // Resets both the case and the stored object, so no stale boxed value is left behind.
      valueCase_ = ValueOneofCase.None;
      value_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SectionParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SectionParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      // A bitwise comparison counts two NaN values with identical bits as equal, which == would
      // not, and it tells 0.0 from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Number, other.Number)) return false;
      if (Integer != other.Integer) return false;
      if (Flag != other.Flag) return false;
      if (Text != other.Text) return false;
      if (ValueCase != other.ValueCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (HasNumber) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Number);
      if (HasInteger) hash ^= Integer.GetHashCode();
      if (HasFlag) hash ^= Flag.GetHashCode();
      if (HasText) hash ^= Text.GetHashCode();
      // Mixing in the case number separates states that would otherwise collide: a parameter with
      // no value contributes 0 here, while one holding Integer 0 XORs in 0 for the value and then
      // 3 for the case.
      hash ^= (int) valueCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Unlike Member's scalar fields, a oneof member is written whenever its case is active, even
      // at its default: Integer 0 writes tag 24 and a zero byte, so a receiver can tell it from no
      // value.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (HasNumber) {
        // Tag 17 is (2 << 3) | 1, a fixed 8-byte double, and tag 42 further down is (5 << 3) | 2
        // for the length-delimited string.
        output.WriteRawTag(17);
        output.WriteDouble(Number);
      }
      if (HasInteger) {
        output.WriteRawTag(24);
        output.WriteInt32(Integer);
      }
      if (HasFlag) {
        output.WriteRawTag(32);
        output.WriteBool(Flag);
      }
      if (HasText) {
        output.WriteRawTag(42);
        output.WriteString(Text);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (HasNumber) {
        // A double has a fixed width: one tag byte plus 8 bytes, whatever the value.
        size += 1 + 8;
      }
      if (HasInteger) {
        // Negative ints are sign-extended to 10 varint bytes, so Integer -1 costs 1 + 10 = 11
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integer);
      }
      if (HasFlag) {
        size += 1 + 1;
      }
      if (HasText) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SectionParameter other) {
      if (other == null) {
        return;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      switch (other.ValueCase) {
        case ValueOneofCase.Number:
          Number = other.Number;
          break;
        case ValueOneofCase.Integer:
          Integer = other.Integer;
          break;
        case ValueOneofCase.Flag:
          Flag = other.Flag;
          break;
        case ValueOneofCase.Text:
          Text = other.Text;
          break;
      }

      // Unknown fields from other are appended to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 17: {
            // Each value tag goes through its typed setter, so when several value tags appear in
            // one input the last one read decides the case; for example, tag 24 followed by tag 42
            // leaves Text active.
            Number = input.ReadDouble();
            break;
          }
          case 24: {
            Integer = input.ReadInt32();
            break;
          }
          case 32: {
            Flag = input.ReadBool();
            break;
          }
          case 42: {
            Text = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
