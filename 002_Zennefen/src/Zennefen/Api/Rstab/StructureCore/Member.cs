/*
 * Holds one structural member of a model as a protobuf message: a numbered element with a member
 * type, start and end node numbers, cross-section and eccentricity references, geometric values
 * and an optional table of nodes placed along it. The twelve scalar fields record whether they
 * were set in one shared bit mask, so getters fall back to defaults while serialization, hashing
 * and merging touch only fields that were set. Writing goes through WriteTo into InternalWriteTo,
 * whose output CalculateSize must predict byte for byte. Reading goes through MergeFrom into a tag
 * switch that keeps unrecognized fields for writing back. The nested table holds an ordered list
 * of rows, each pairing a node number with a relative position, and merging a table appends rows
 * rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Zennefen.Api.Rstab.StructureCore {

  #region Messages
  /// <summary>
  ///  Represents structural element <em> Member </em> .
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Member : pb::IMessage<Member>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser behind Parser; its factory gives each parse a fresh empty Member, which the
    /// parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<Member> _parser = new pb::MessageParser<Member>(() => new Member());
    /// <summary>
    /// Fields read with tags this class does not recognize; it stays null until the first one
    /// arrives, and it is written back after the known fields so data from a newer schema survives
    /// a read, modify and write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the twelve scalar fields, one bit each from 1 for No up to 2048 for
    /// MemberEccentricityEnd; the nested table has no bit and counts as present when it is
    /// non-null. For example, setting only No and NodeEnd leaves the mask at 1 | 16 = 17.
    /// </summary>
    private int _hasBits0;
    
    /// <summary>
    ///  Parser. </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public static pb::MessageParser<Member> Parser { get { return _parser; } }
    
    /// <summary>
    /// Reflection metadata is looked up by position in the file descriptor's message list, so index
    /// 0 there must stay the Member entry; the nested types' descriptors are in turn taken from
    /// this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public static pbr::MessageDescriptor Descriptor {
        get { return global::Zennefen.Api.Rstab.StructureCore.MemberReflection.Descriptor.MessageTypes[0]; }
    }
    
    /// <summary>
    /// Explicit interface form that forwards to the static Descriptor, so code holding only an
    /// IMessage sees the same metadata.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }
    
    /// <summary>
    /// A new Member has every presence bit clear, so each getter returns its default and
    /// NodesOnMemberAssignment is null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public Member() {
    
    }
    
    /// <summary>
    /// Copy constructor: the mask is copied first so the copy's Has* properties report exactly the
    /// source's presence.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public Member(Member other) : this() {
            _hasBits0 = other._hasBits0;
            // Backing values are copied even when their bit is clear; that does no harm, because
            // getters ignore a value whose bit is not set.
            no_ = other.no_;
            type_ = other.type_;
            crossSectionDistributionType_ = other.crossSectionDistributionType_;
            nodeStart_ = other.nodeStart_;
            nodeEnd_ = other.nodeEnd_;
            length_ = other.length_;
            sectionDistanceFromStartRelative_ = other.sectionDistanceFromStartRelative_;
            crossSectionDistanceFromEndRelative_ = other.crossSectionDistanceFromEndRelative_;
            rotationAngle_ = other.rotationAngle_;
            crossSectionStart_ = other.crossSectionStart_;
            // The nested table is cloned rather than shared, so editing the copy's rows does not
            // reach the source; a null table stays null.
            nodesOnMemberAssignment_ = other.nodesOnMemberAssignment_ != null ? other.nodesOnMemberAssignment_.Clone() : null;
            memberEccentricityStart_ = other.memberEccentricityStart_;
            memberEccentricityEnd_ = other.memberEccentricityEnd_;
            // Unknown fields are cloned as well, so the copy writes the same bytes the source
            // would.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public Member Clone() {
      // Deep copy by way of the copy constructor; the result owns its own nested table and
      // unknown-field set.
      return new Member(this);
    }
    
    /// <summary>Field number for the "no" field.</summary>
    public const int NoFieldNumber = 1;
    /// <summary>
    /// Fallback returned by No while bit 1 is clear; 0 is the protobuf default for an int32.
    /// </summary>
    private readonly static int NoDefaultValue = 0;

    /// <summary>
    /// Raw storage for No; it is only meaningful while bit 1 of _hasBits0 is set.
    /// </summary>
    private int no_;
    /// <summary>
    ///  Number. </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int No {
      // The bit is checked before the value, so after ClearNo a stale number is never handed out.
      // Example: set No to 7, call ClearNo, and No returns 0 while no_ still holds 7.
      get { if ((_hasBits0 & 1) != 0) { return no_; } else { return NoDefaultValue; } }
      set {
        // Any assignment, 0 included, marks the field present, so an explicit 0 is written to the
        // wire while an unset field is not.
        _hasBits0 |= 1;
        no_ = value;
      }
    }
    /// <summary>Gets whether the "no" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasNo {
      // The only way to tell an explicit 0 apart from a field that was never set, since No returns
      // 0 in both cases.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "no" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearNo() {
      // Only the bit is cleared; no_ keeps its old value but is hidden from the getter and skipped
      // by writing, sizing, hashing and merging.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Fallback for Type while bit 2 is clear, so a member with no type set reads as Unknown, whose
    /// number is 0.
    /// </summary>
    private readonly static global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type TypeDefaultValue = global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type.Unknown;

    /// <summary>
    /// Raw storage for Type, valid while bit 2 is set; it can hold a number outside Types.Type,
    /// because casting an int to an enum does not check the value.
    /// </summary>
    private global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type type_;
    /// <summary>
    ///  Structural type
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type Type {
      // Bit 2 of the shared mask decides between the stored type and Unknown.
      get { if ((_hasBits0 & 2) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        // Assigning Unknown still sets the bit, so it is written out explicitly, whereas an unset
        // Type is omitted.
        _hasBits0 |= 2;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasType {
      // True only after a set or a parse of field 2, even when the value equals Unknown.
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearType() {
      // Hides the stored type; Type then reads as Unknown again.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "cross_section_distribution_type" field.</summary>
    public const int CrossSectionDistributionTypeFieldNumber = 3;
    /// <summary>
    /// Fallback distribution while bit 4 is clear; Uniform has number 0, so an unset field and an
    /// explicit Uniform read the same.
    /// </summary>
    private readonly static global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType CrossSectionDistributionTypeDefaultValue = global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType.Uniform;

    /// <summary>
    /// Raw storage for the distribution type, valid while bit 4 is set.
    /// </summary>
    private global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType crossSectionDistributionType_;
    /// <summary>
    ///  Type of cross-section distribution along structural element
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType CrossSectionDistributionType {
      // Bit 4 of the mask selects between the stored value and Uniform.
      get { if ((_hasBits0 & 4) != 0) { return crossSectionDistributionType_; } else { return CrossSectionDistributionTypeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        crossSectionDistributionType_ = value;
      }
    }
    /// <summary>Gets whether the "cross_section_distribution_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasCrossSectionDistributionType {
      // Needed to tell an explicit Uniform from an absent field.
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "cross_section_distribution_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearCrossSectionDistributionType() {
      // Clears bit 4 only; the stored enum is left in place but hidden.
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "node_start" field.</summary>
    public const int NodeStartFieldNumber = 4;
    /// <summary>
    /// Fallback start node while bit 8 is clear; a 0 from NodeStart may therefore mean "not set",
    /// which HasNodeStart distinguishes.
    /// </summary>
    private readonly static int NodeStartDefaultValue = 0;

    /// <summary>
    /// Raw storage for the start node number, valid while bit 8 is set.
    /// </summary>
    private int nodeStart_;
    /// <summary>
    ///  Start node number. <paramref name="node_start" /> refers to <ref langword="structure::core::Node::no" /> .
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int NodeStart {
      // Bit 8 of the mask; the number is returned as stored, with no check that such a node
      // exists.
      get { if ((_hasBits0 & 8) != 0) { return nodeStart_; } else { return NodeStartDefaultValue; } }
      set {
        _hasBits0 |= 8;
        nodeStart_ = value;
      }
    }
    /// <summary>Gets whether the "node_start" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasNodeStart {
      // Reports bit 8, independent of the stored number.
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "node_start" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearNodeStart() {
      // Clears bit 8 so the field is skipped when written and merged.
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "node_end" field.</summary>
    public const int NodeEndFieldNumber = 5;
    /// <summary>
    /// Fallback end node while bit 16 is clear.
    /// </summary>
    private readonly static int NodeEndDefaultValue = 0;

    private int nodeEnd_;
    /// <summary>
    ///  End node number. <paramref name="node_end" /> refers to <ref langword="structure::core::Node::no" /> .
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int NodeEnd {
      // Bit 16 of the mask selects the stored end node or 0.
      get { if ((_hasBits0 & 16) != 0) { return nodeEnd_; } else { return NodeEndDefaultValue; } }
      set {
        _hasBits0 |= 16;
        nodeEnd_ = value;
      }
    }
    /// <summary>Gets whether the "node_end" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasNodeEnd {
      // Reports bit 16.
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "node_end" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearNodeEnd() {
      // Clears bit 16 only.
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "length" field.</summary>
    public const int LengthFieldNumber = 6;
    /// <summary>
    /// Fallback length while bit 32 is clear.
    /// </summary>
    private readonly static double LengthDefaultValue = 0D;

    private double length_;
    /// <summary>
    ///  Length of structural element, [m]. In general, the value is calculated by RSTAB and is read only.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public double Length {
      // Bit 32 of the mask; the value is kept exactly as assigned, with no check on sign or range
      // here.
      get { if ((_hasBits0 & 32) != 0) { return length_; } else { return LengthDefaultValue; } }
      set {
        _hasBits0 |= 32;
        length_ = value;
      }
    }
    /// <summary>Gets whether the "length" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasLength {
      // Reports bit 32, so an explicit 0.0 length is distinguishable from an absent one.
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "length" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearLength() {
      // Clears bit 32; the field is then omitted from output.
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "section_distance_from_start_relative" field.</summary>
    public const int SectionDistanceFromStartRelativeFieldNumber = 7;
    /// <summary>
    /// Fallback relative section distance while bit 64 is clear.
    /// </summary>
    private readonly static double SectionDistanceFromStartRelativeDefaultValue = 0D;

    private double sectionDistanceFromStartRelative_;
    /// <summary>
    ///  Relative distance from start of structural element, [-]. In general, the value is calculated by RSTAB and is read only.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public double SectionDistanceFromStartRelative {
      // Bit 64 of the mask; no check keeps the value inside any range, so 1.5 is stored as given.
      get { if ((_hasBits0 & 64) != 0) { return sectionDistanceFromStartRelative_; } else { return SectionDistanceFromStartRelativeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        sectionDistanceFromStartRelative_ = value;
      }
    }
    /// <summary>Gets whether the "section_distance_from_start_relative" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasSectionDistanceFromStartRelative {
      // Reports bit 64.
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "section_distance_from_start_relative" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearSectionDistanceFromStartRelative() {
      // Clears bit 64 only.
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "cross_section_distance_from_end_relative" field.</summary>
    public const int CrossSectionDistanceFromEndRelativeFieldNumber = 8;
    /// <summary>
    /// Fallback relative cross-section distance from the end while bit 128 is clear.
    /// </summary>
    private readonly static double CrossSectionDistanceFromEndRelativeDefaultValue = 0D;

    private double crossSectionDistanceFromEndRelative_;
    /// <summary>
    ///  Relative distance of cross-section from end of structural element.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public double CrossSectionDistanceFromEndRelative {
      // Bit 128 of the mask selects the stored value or 0.0.
      get { if ((_hasBits0 & 128) != 0) { return crossSectionDistanceFromEndRelative_; } else { return CrossSectionDistanceFromEndRelativeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        crossSectionDistanceFromEndRelative_ = value;
      }
    }
    /// <summary>Gets whether the "cross_section_distance_from_end_relative" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasCrossSectionDistanceFromEndRelative {
      // Reports bit 128.
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "cross_section_distance_from_end_relative" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearCrossSectionDistanceFromEndRelative() {
      // Clears bit 128 only.
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "rotation_angle" field.</summary>
    public const int RotationAngleFieldNumber = 9;
    /// <summary>
    /// Fallback rotation angle while bit 256 is clear.
    /// </summary>
    private readonly static double RotationAngleDefaultValue = 0D;

    private double rotationAngle_;
    /// <summary>
    ///  Rotation angle, positive move from the internal member coordinate system to the cross-section coordinate system anticlockwise.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public double RotationAngle {
      // Bit 256 of the mask; the angle is not normalized, so a stored 400 reads back as 400.
      get { if ((_hasBits0 & 256) != 0) { return rotationAngle_; } else { return RotationAngleDefaultValue; } }
      set {
        _hasBits0 |= 256;
        rotationAngle_ = value;
      }
    }
    /// <summary>Gets whether the "rotation_angle" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasRotationAngle {
      // Reports bit 256.
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "rotation_angle" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearRotationAngle() {
      // Clears bit 256 only.
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "cross_section_start" field.</summary>
    public const int CrossSectionStartFieldNumber = 10;
    /// <summary>
    /// Fallback start cross-section number while bit 512 is clear.
    /// </summary>
    private readonly static int CrossSectionStartDefaultValue = 0;

    private int crossSectionStart_;
    /// <summary>
    ///  Start cross-section number. <paramref name="cross_section_start" /> refers to <ref langword="structure::core::CrossSection::no" /> .
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int CrossSectionStart {
      // Bit 512 of the mask selects the stored number or 0.
      get { if ((_hasBits0 & 512) != 0) { return crossSectionStart_; } else { return CrossSectionStartDefaultValue; } }
      set {
        _hasBits0 |= 512;
        crossSectionStart_ = value;
      }
    }
    /// <summary>Gets whether the "cross_section_start" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasCrossSectionStart {
      // Reports bit 512.
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "cross_section_start" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearCrossSectionStart() {
      // Clears bit 512 only.
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "nodes_on_member_assignment" field.</summary>
    public const int NodesOnMemberAssignmentFieldNumber = 11;
    /// <summary>
    /// Optional nested table; its presence is its non-null reference, so it has no bit in _hasBits0
    /// and no Has or Clear member.
    /// </summary>
    private global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable? nodesOnMemberAssignment_;
    /// <summary>
    ///  <paramref name="nodes_on_member_assignment" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable NodesOnMemberAssignment {
      // Returns null while no table has been set or parsed, so callers must check before reading
      // Rows.
      get { return nodesOnMemberAssignment_; }
      set {
        // Stores the reference as given, so the caller and this member then hold the same table
        // object; assigning null removes the field.
        nodesOnMemberAssignment_ = value;
      }
    }

    /// <summary>Field number for the "member_eccentricity_start" field.</summary>
    public const int MemberEccentricityStartFieldNumber = 12;
    /// <summary>
    /// Fallback start eccentricity number while bit 1024 is clear.
    /// </summary>
    private readonly static int MemberEccentricityStartDefaultValue = 0;

    private int memberEccentricityStart_;
    /// <summary>
    ///  Start member eccentricity number. <paramref name="member_eccentricity_start" /> refers to <ref langword="structure::core::MemberEccentricity::no" /> .
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int MemberEccentricityStart {
      // Bit 1024 of the mask selects the stored number or 0.
      get { if ((_hasBits0 & 1024) != 0) { return memberEccentricityStart_; } else { return MemberEccentricityStartDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        memberEccentricityStart_ = value;
      }
    }
    /// <summary>Gets whether the "member_eccentricity_start" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasMemberEccentricityStart {
      // Reports bit 1024.
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "member_eccentricity_start" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearMemberEccentricityStart() {
      // Clears bit 1024 only.
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "member_eccentricity_end" field.</summary>
    public const int MemberEccentricityEndFieldNumber = 13;
    /// <summary>
    /// Fallback end eccentricity number while bit 2048 is clear.
    /// </summary>
    private readonly static int MemberEccentricityEndDefaultValue = 0;

    private int memberEccentricityEnd_;
    /// <summary>
    ///  End member eccentricity number. <paramref name="member_eccentricity_end" /> refers to <ref langword="structure::core::MemberEccentricity::no" /> .
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int MemberEccentricityEnd {
      // Bit 2048, the highest bit the mask uses, selects the stored number or 0.
      get { if ((_hasBits0 & 2048) != 0) { return memberEccentricityEnd_; } else { return MemberEccentricityEndDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        memberEccentricityEnd_ = value;
      }
    }
    /// <summary>Gets whether the "member_eccentricity_end" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool HasMemberEccentricityEnd {
      // Reports bit 2048.
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "member_eccentricity_end" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void ClearMemberEccentricityEnd() {
      // Clears bit 2048 only.
      _hasBits0 &= ~2048;
    }

    /// <summary>
    /// Object overload: the "as" cast turns any non-Member into null, which the typed overload
    /// answers with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public override bool Equals(object other) {
      return Equals(other as Member);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public bool Equals(Member? other) {
      // A null argument is never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so presence is ignored: a Member whose No was
      // never set equals one with No set to 0, though their HasNo values differ.
      if (No != other.No) return false;
      if (Type != other.Type) return false;
      if (CrossSectionDistributionType != other.CrossSectionDistributionType) return false;
      if (NodeStart != other.NodeStart) return false;
      if (NodeEnd != other.NodeEnd) return false;
      // Doubles are compared by their bits, so a NaN equals an identical NaN, while 0.0 and -0.0
      // count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Length, other.Length)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SectionDistanceFromStartRelative, other.SectionDistanceFromStartRelative)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CrossSectionDistanceFromEndRelative, other.CrossSectionDistanceFromEndRelative)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RotationAngle, other.RotationAngle)) return false;
      if (CrossSectionStart != other.CrossSectionStart) return false;
      // The static object.Equals treats two null tables as equal, but a null table and an empty
      // table as different.
      if (!object.Equals(NodesOnMemberAssignment, other.NodesOnMemberAssignment)) return false;
      if (MemberEccentricityStart != other.MemberEccentricityStart) return false;
      if (MemberEccentricityEnd != other.MemberEccentricityEnd) return false;
      // Unknown fields must match as well; the static Equals also covers the case where both sets
      // are null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so the result does not depend on
      // the order of the checks.
      int hash = 1;
      // Only set fields contribute; because an int's hash is its own value, an unset No and an
      // explicit 0 both leave the hash unchanged, consistent with Equals for the int fields.
      if (HasNo) hash ^= No.GetHashCode();
      if (HasType) hash ^= Type.GetHashCode();
      if (HasCrossSectionDistributionType) hash ^= CrossSectionDistributionType.GetHashCode();
      if (HasNodeStart) hash ^= NodeStart.GetHashCode();
      if (HasNodeEnd) hash ^= NodeEnd.GetHashCode();
      // Doubles are hashed by the same bitwise comparer that Equals uses, so equal values by that
      // rule hash alike.
      if (HasLength) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Length);
      if (HasSectionDistanceFromStartRelative) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SectionDistanceFromStartRelative);
      if (HasCrossSectionDistanceFromEndRelative) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CrossSectionDistanceFromEndRelative);
      if (HasRotationAngle) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RotationAngle);
      if (HasCrossSectionStart) hash ^= CrossSectionStart.GetHashCode();
      // The backing field is null-checked before the property is hashed, so an absent table is
      // simply left out.
      if (nodesOnMemberAssignment_ != null) hash ^= NodesOnMemberAssignment.GetHashCode();
      if (HasMemberEccentricityStart) hash ^= MemberEccentricityStart.GetHashCode();
      if (HasMemberEccentricityEnd) hash ^= MemberEccentricityEnd.GetHashCode();
      // Unknown fields take part in the hash just as they take part in Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public override string ToString() {
      // JSON diagnostic text, which is also what the DebuggerDisplay attribute on the class shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to WriteRawMessage, which calls InternalWriteTo below with a write context over
      // the stream.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Present fields are written in field-number order, each as its tag followed by its value; a
      // tag is field number × 8 + wire type, so No, field 1 as a varint, gets 1 × 8 + 0 = 8.
      if (HasNo) {
        output.WriteRawTag(8);
        output.WriteInt32(No);
      }
      if (HasType) {
        output.WriteRawTag(16);
        // Enums go out as their int number, wire type 0: field 2 gives tag 16.
        output.WriteEnum((int) Type);
      }
      if (HasCrossSectionDistributionType) {
        output.WriteRawTag(24);
        output.WriteEnum((int) CrossSectionDistributionType);
      }
      if (HasNodeStart) {
        output.WriteRawTag(32);
        output.WriteInt32(NodeStart);
      }
      if (HasNodeEnd) {
        output.WriteRawTag(40);
        output.WriteInt32(NodeEnd);
      }
      if (HasLength) {
        // Doubles use wire type 1, eight fixed bytes: field 6 gives 6 × 8 + 1 = 49.
        output.WriteRawTag(49);
        output.WriteDouble(Length);
      }
      if (HasSectionDistanceFromStartRelative) {
        output.WriteRawTag(57);
        output.WriteDouble(SectionDistanceFromStartRelative);
      }
      if (HasCrossSectionDistanceFromEndRelative) {
        output.WriteRawTag(65);
        output.WriteDouble(CrossSectionDistanceFromEndRelative);
      }
      if (HasRotationAngle) {
        output.WriteRawTag(73);
        output.WriteDouble(RotationAngle);
      }
      if (HasCrossSectionStart) {
        // Field 10 as a varint gives tag 10 × 8 = 80.
        output.WriteRawTag(80);
        output.WriteInt32(CrossSectionStart);
      }
      // The table is written only when non-null, under tag 11 × 8 + 2 = 90 (length-delimited); an
      // empty table still costs the tag plus a zero length.
      if (nodesOnMemberAssignment_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(NodesOnMemberAssignment);
      }
      if (HasMemberEccentricityStart) {
        // Fields 12 and 13 give tags 96 and 104, still below 128 and so one byte each.
        output.WriteRawTag(96);
        output.WriteInt32(MemberEccentricityStart);
      }
      if (HasMemberEccentricityEnd) {
        output.WriteRawTag(104);
        output.WriteInt32(MemberEccentricityEnd);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public int CalculateSize() {
      // The result must equal the number of bytes InternalWriteTo produces; a field added to one
      // method and not the other would throw off the length prefixes that enclosing messages rely
      // on.
      int size = 0;
      if (HasNo) {
        // Each tag here is below 128 and so fits in one varint byte, hence the 1. Example: No = 5
        // costs 1 + 1 = 2 bytes, No = 300 costs 1 + 2 = 3, and a negative int32 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(No);
      }
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasCrossSectionDistributionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CrossSectionDistributionType);
      }
      if (HasNodeStart) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NodeStart);
      }
      if (HasNodeEnd) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NodeEnd);
      }
      if (HasLength) {
        // A double always takes eight bytes, so each present double field adds exactly 1 + 8 = 9.
        size += 1 + 8;
      }
      if (HasSectionDistanceFromStartRelative) {
        size += 1 + 8;
      }
      if (HasCrossSectionDistanceFromEndRelative) {
        size += 1 + 8;
      }
      if (HasRotationAngle) {
        size += 1 + 8;
      }
      if (HasCrossSectionStart) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CrossSectionStart);
      }
      if (nodesOnMemberAssignment_ != null) {
        // The message size includes the table's length prefix as well as the table's own bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NodesOnMemberAssignment);
      }
      if (HasMemberEccentricityStart) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MemberEccentricityStart);
      }
      if (HasMemberEccentricityEnd) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MemberEccentricityEnd);
      }
      if (_unknownFields != null) {
        // Unknown fields report their own encoded size.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void MergeFrom(Member? other) {
      // Merging from null leaves this member unchanged.
      if (other == null) {
        return;
      }
      // Only fields set in the source overwrite this member; fields the source lacks are kept.
      // Example: this has No 3 and Type Beam, the source has only No 9; the result has No 9 and
      // Type Beam.
      if (other.HasNo) {
        No = other.No;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasCrossSectionDistributionType) {
        CrossSectionDistributionType = other.CrossSectionDistributionType;
      }
      if (other.HasNodeStart) {
        NodeStart = other.NodeStart;
      }
      if (other.HasNodeEnd) {
        NodeEnd = other.NodeEnd;
      }
      if (other.HasLength) {
        Length = other.Length;
      }
      if (other.HasSectionDistanceFromStartRelative) {
        SectionDistanceFromStartRelative = other.SectionDistanceFromStartRelative;
      }
      if (other.HasCrossSectionDistanceFromEndRelative) {
        CrossSectionDistanceFromEndRelative = other.CrossSectionDistanceFromEndRelative;
      }
      if (other.HasRotationAngle) {
        RotationAngle = other.RotationAngle;
      }
      if (other.HasCrossSectionStart) {
        CrossSectionStart = other.CrossSectionStart;
      }
      // The table is merged, not replaced: one is created if this member has none, then the
      // source's rows are appended, so merging the same source twice duplicates its rows.
      if (other.nodesOnMemberAssignment_ != null) {
        if (nodesOnMemberAssignment_ == null) {
          NodesOnMemberAssignment = new global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable();
        }
        NodesOnMemberAssignment.MergeFrom(other.NodesOnMemberAssignment);
      }
      if (other.HasMemberEccentricityStart) {
        MemberEccentricityStart = other.MemberEccentricityStart;
      }
      if (other.HasMemberEccentricityEnd) {
        MemberEccentricityEnd = other.MemberEccentricityEnd;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Goes through ReadRawMessage into InternalMergeFrom; because it merges, reading into a
      // non-empty member keeps every field the input does not mention.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Tags are read until ReadTag returns 0, which marks the end of this message's data.
      while ((tag = input.ReadTag()) != 0) {
      // The wire type is the low three bits of the tag, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // The switch matches the whole tag, field number and wire type together, so a known field
      // number arriving with an unexpected wire type falls to default and is kept as unknown.
      switch(tag) {
          default:
            // Unrecognized fields are stored so InternalWriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a field appears more than once in the input, each setter overwrites the last, so
            // the last value wins.
            No = input.ReadInt32();
            break;
          }
          case 16: {
            // The enum number is cast without a range check, so unknown numbers survive as raw
            // values.
            Type = (global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type) input.ReadEnum();
            break;
          }
          case 24: {
            CrossSectionDistributionType = (global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType) input.ReadEnum();
            break;
          }
          case 32: {
            NodeStart = input.ReadInt32();
            break;
          }
          case 40: {
            NodeEnd = input.ReadInt32();
            break;
          }
          case 49: {
            // Tag 49 carries eight fixed bytes read as a double.
            Length = input.ReadDouble();
            break;
          }
          case 57: {
            SectionDistanceFromStartRelative = input.ReadDouble();
            break;
          }
          case 65: {
            CrossSectionDistanceFromEndRelative = input.ReadDouble();
            break;
          }
          case 73: {
            RotationAngle = input.ReadDouble();
            break;
          }
          case 80: {
            CrossSectionStart = input.ReadInt32();
            break;
          }
          case 90: {
            // Repeated occurrences of field 11 merge into one table, so their rows are
            // concatenated in input order.
            if (nodesOnMemberAssignment_ == null) {
              NodesOnMemberAssignment = new global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable();
            }
            // Reads the length-prefixed table bytes into the existing table through its own
            // InternalMergeFrom.
            input.ReadMessage(NodesOnMemberAssignment);
            break;
          }
          case 96: {
            MemberEccentricityStart = input.ReadInt32();
            break;
          }
          case 104: {
            MemberEccentricityEnd = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Member message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
    public static class Types {
      /// <summary>
      ///  Member type.
      /// </summary>
      public enum Type {
        /// <summary>
        ///  --
        /// </summary>
        [pbr::OriginalName("TYPE_UNKNOWN")] Unknown = 0,
        /// <summary>
        ///  Beam
        /// </summary>
        [pbr::OriginalName("TYPE_BEAM")] Beam = 1,
        /// <summary>
        ///  Beam member for buckling
        /// </summary>
        [pbr::OriginalName("TYPE_BUCKLING")] Buckling = 2,
        /// <summary>
        ///  Compression
        /// </summary>
        [pbr::OriginalName("TYPE_COMPRESSION")] Compression = 3,
        /// <summary>
        ///  Coupling (hinge-hinge)
        /// </summary>
        [pbr::OriginalName("TYPE_COUPLING_HINGE_HINGE")] CouplingHingeHinge = 4,
        /// <summary>
        ///  Coupling (hinge-rigid)
        /// </summary>
        [pbr::OriginalName("TYPE_COUPLING_HINGE_RIGID")] CouplingHingeRigid = 5,
        /// <summary>
        ///  Coupling (rigid-hinge)
        /// </summary>
        [pbr::OriginalName("TYPE_COUPLING_RIGID_HINGE")] CouplingRigidHinge = 6,
        /// <summary>
        ///  Damper
        /// </summary>
        [pbr::OriginalName("TYPE_DAMPER")] Damper = 7,
        /// <summary>
        ///  Definable stiffness
        /// </summary>
        [pbr::OriginalName("TYPE_DEFINABLE_STIFFNESS")] DefinableStiffness = 8,
        /// <summary>
        ///  Joist
        /// </summary>
        [pbr::OriginalName("TYPE_JOIST")] Joist = 9,
        /// <summary>
        ///  Rigid
        /// </summary>
        [pbr::OriginalName("TYPE_RIGID")] Rigid = 10,
        /// <summary>
        ///  Spring
        /// </summary>
        [pbr::OriginalName("TYPE_SPRING")] Spring = 11,
        /// <summary>
        ///  Truss
        /// </summary>
        [pbr::OriginalName("TYPE_TRUSS")] Truss = 12,
        /// <summary>
        ///  Truss (only N)
        /// </summary>
        [pbr::OriginalName("TYPE_TRUSS_ONLY_N")] TrussOnlyN = 13,
      }
      
      /// <summary>
      ///  Cross-section distribution type defining the cross-section arrangement along a member.
      /// </summary>
      public enum CrossSectionDistributionType {
        /// <summary>
        ///  Uniform type, constant cross-sections at both ends of the member
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_UNIFORM")] Uniform = 0,
        /// <summary>
        ///  Linear type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_LINEAR")] Linear = 1,
        /// <summary>
        ///  None type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_NONE")] None = 2,
        /// <summary>
        ///  Offset at both sides type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_OFFSET_AT_BOTH_SIDES")] OffsetAtBothSides = 3,
        /// <summary>
        ///  Offset at end of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_OFFSET_AT_END_OF_MEMBER")] OffsetAtEndOfMember = 4,
        /// <summary>
        ///  Offset at start of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_OFFSET_AT_START_OF_MEMBER")] OffsetAtStartOfMember = 5,
        /// <summary>
        ///  Saddle type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_SADDLE")] Saddle = 6,
        /// <summary>
        ///  Tapered and offset at both type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AND_OFFSET_AT_BOTH_SIDES")] TaperedAndOffsetAtBothSides = 7,
        /// <summary>
        ///  Tapered and offset at end of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AND_OFFSET_AT_END_OF_MEMBER")] TaperedAndOffsetAtEndOfMember = 8,
        /// <summary>
        ///  Tapered and offset at start of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AND_OFFSET_AT_START_OF_MEMBER")] TaperedAndOffsetAtStartOfMember = 9,
        /// <summary>
        ///  Tapered at both sides type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AT_BOTH_SIDES")] TaperedAtBothSides = 10,
        /// <summary>
        ///  Tapered at end of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AT_END_OF_MEMBER")] TaperedAtEndOfMember = 11,
        /// <summary>
        ///  Tapered at start of member type
        /// </summary>
        [pbr::OriginalName("CROSS_SECTION_DISTRIBUTION_TYPE_TAPERED_AT_START_OF_MEMBER")] TaperedAtStartOfMember = 12,
      }
      
      /// <summary>
      ///  Nodes on member assignment table.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class NodesOnMemberAssignmentTable : pb::IMessage<NodesOnMemberAssignmentTable>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser for the table; each parse starts from a fresh empty table.
        /// </summary>
        private static readonly pb::MessageParser<NodesOnMemberAssignmentTable> _parser = new pb::MessageParser<NodesOnMemberAssignmentTable>(() => new NodesOnMemberAssignmentTable());
        /// <summary>
        /// Unrecognized table fields, kept for writing back as in Member.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Codec for rows under tag 1 × 8 + 2 = 10, each row as its own length-delimited record;
        /// writing, sizing and reading all use it, which keeps the three in step.
        /// </summary>
        private static readonly pb::FieldCodec<global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow> _repeated_rows_codec
            = pb::FieldCodec.ForMessage(10, global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow.Parser);
        /// <summary>
        /// Readonly and never null, so there is no presence to track; Rows exposes this list
        /// directly and has no setter, so callers edit it in place.
        /// </summary>
        private readonly pbc::RepeatedField<global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow> rows_ = new pbc::RepeatedField<global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow>();
        
        /// <summary>
        ///  Parser. </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public static pb::MessageParser<NodesOnMemberAssignmentTable> Parser { get { return _parser; } }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public static pbr::MessageDescriptor Descriptor {
            // Taken by position from Member's nested types, so index 0 must stay this table's
            // entry.
            get { return global::Zennefen.Api.Rstab.StructureCore.Member.Descriptor.NestedTypes[0]; }
        }
        
        /// <summary>
        /// Forwards to the static Descriptor for code that holds only an IMessage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        /// <summary>
        /// A new table starts with an empty row list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentTable() {
        
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentTable(NodesOnMemberAssignmentTable other) : this() {
                // The row list is cloned, so the copy has its own list and changes to it do not
                // reach the source.
                rows_ = other.rows_.Clone();
                // Unknown fields are cloned too, so the copy writes the same bytes.
                _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentTable Clone() {
          // Deep copy by way of the copy constructor.
          return new NodesOnMemberAssignmentTable(this);
        }
        
        /// <summary>Field number for the "rows" field.</summary>
        public const int RowsFieldNumber = 1;
        /// <summary>
        ///  Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public pbc::RepeatedField<global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow> Rows {
          // Returns the live list; adding or removing rows changes this table directly.
          get { return rows_; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override bool Equals(object other) {
          // Non-table arguments become null through the cast and compare unequal.
          return Equals(other as NodesOnMemberAssignmentTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public bool Equals(NodesOnMemberAssignmentTable? other) {
          // Null is never equal.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // The same instance is equal at once.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Rows are compared by count and position, so the same rows in a different order make
          // the tables unequal.
          if(!rows_.Equals(other.rows_)) return false;
          // Unknown fields must also match.
          return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override int GetHashCode() {
          // Same XOR scheme as Member, starting from 1.
          int hash = 1;
          // The row list always exists, so it is always hashed; an empty list still contributes
          // its own hash.
          hash ^= rows_.GetHashCode();
          // Unknown fields are hashed only when present.
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override string ToString() {
          // JSON diagnostic text, also used by the debugger display.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void WriteTo(pb::CodedOutputStream output) {
          // Hands off to WriteRawMessage, which calls InternalWriteTo below.
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Each row is written with tag 10 and a length; an empty list writes nothing, so an
          // empty table encodes to zero bytes.
          rows_.WriteTo(ref output, _repeated_rows_codec);
          // Unknown fields are written after the rows.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public int CalculateSize() {
          // Must equal the byte count InternalWriteTo produces.
          int size = 0;
          // Sums tag, length prefix and body for each row through the shared codec.
          size += rows_.CalculateSize(_repeated_rows_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void MergeFrom(NodesOnMemberAssignmentTable? other) {
          // Merging from null leaves this table unchanged.
          if (other == null) {
            return;
          }
          // Appends the source's rows after the existing ones with no removal of duplicates; 2
          // rows merged with 3 rows gives 5.
          rows_.Add(other.rows_);
          // Unknown fields from both tables are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void MergeFrom(pb::CodedInputStream input) {
          // Routes through ReadRawMessage into InternalMergeFrom, so existing rows are kept and
          // parsed ones are added after them.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Tags are read until ReadTag returns 0 at the end of the table's data.
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4, the low three bits of the tag, ends a group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Any tag other than 10 is kept as an unknown field.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // Reads one row for this occurrence of tag 10 and appends it, so rows keep their
                // order on the wire.
                rows_.AddEntriesFrom(ref input, _repeated_rows_codec);
                break;
              }
            }
          }
        }
        
      }

      /// <summary>
      ///  One row of nodes on member assignment.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class NodesOnMemberAssignmentRow : pb::IMessage<NodesOnMemberAssignmentRow>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser for rows; each parse starts from a fresh empty row.
        /// </summary>
        private static readonly pb::MessageParser<NodesOnMemberAssignmentRow> _parser = new pb::MessageParser<NodesOnMemberAssignmentRow>(() => new NodesOnMemberAssignmentRow());
        /// <summary>
        /// Unrecognized row fields, kept for writing back.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence mask for the row: bit 1 for Node, bit 2 for FromStart.
        /// </summary>
        private int _hasBits0;
        
        /// <summary>
        ///  Parser. </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public static pb::MessageParser<NodesOnMemberAssignmentRow> Parser { get { return _parser; } }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public static pbr::MessageDescriptor Descriptor {
            // Taken by position from Member's nested types, so index 1 must stay this row's entry.
            get { return global::Zennefen.Api.Rstab.StructureCore.Member.Descriptor.NestedTypes[1]; }
        }
        
        /// <summary>
        /// Forwards to the static Descriptor for code that holds only an IMessage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        /// <summary>
        /// A new row has both bits clear, so Node reads 0 and FromStart reads 0.0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentRow() {
        
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentRow(NodesOnMemberAssignmentRow other) : this() {
                // The mask is copied so the copy reports the same presence as the source.
                _hasBits0 = other._hasBits0;
                node_ = other.node_;
                fromStart_ = other.fromStart_;
                // Unknown fields are cloned so the copy writes the same bytes.
                _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public NodesOnMemberAssignmentRow Clone() {
          // Copy by way of the copy constructor.
          return new NodesOnMemberAssignmentRow(this);
        }
        
        /// <summary>Field number for the "node" field.</summary>
        public const int NodeFieldNumber = 1;
        /// <summary>
        /// Fallback node number while bit 1 is clear.
        /// </summary>
        private readonly static int NodeDefaultValue = 0;

        /// <summary>
        /// Raw storage for the node number, valid while bit 1 is set.
        /// </summary>
        private int node_;
        /// <summary>
        ///  Node number. <paramref name="node" /> refers to <ref langword="structure::core::Node::no" /> .
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public int Node {
          // Bit 1 of the row mask selects the stored node or 0.
          get { if ((_hasBits0 & 1) != 0) { return node_; } else { return NodeDefaultValue; } }
          set {
            // Any assignment, 0 included, marks the node present.
            _hasBits0 |= 1;
            node_ = value;
          }
        }
        /// <summary>Gets whether the "node" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public bool HasNode {
          // Distinguishes an explicit node 0 from an unset one.
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "node" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void ClearNode() {
          // Clears bit 1 only; the stored number is hidden but kept.
          _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "from_start" field.</summary>
        public const int FromStartFieldNumber = 2;
        /// <summary>
        /// Fallback relative position while bit 2 is clear.
        /// </summary>
        private readonly static double FromStartDefaultValue = 0D;

        /// <summary>
        /// Raw storage for the relative position, valid while bit 2 is set.
        /// </summary>
        private double fromStart_;
        /// <summary>
        ///  Relative distance from start of member, [-]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public double FromStart {
          // Bit 2 of the row mask; the position is stored unchecked, so values outside 0 to 1 are
          // kept as given.
          get { if ((_hasBits0 & 2) != 0) { return fromStart_; } else { return FromStartDefaultValue; } }
          set {
            // Setting 0.0 still marks the field present, so it is written explicitly.
            _hasBits0 |= 2;
            fromStart_ = value;
          }
        }
        /// <summary>Gets whether the "from_start" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public bool HasFromStart {
          // Reports bit 2.
          get { return (_hasBits0 & 2) != 0; }
        }
        /// <summary>Clears the value of the "from_start" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void ClearFromStart() {
          // Clears bit 2 only.
          _hasBits0 &= ~2;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override bool Equals(object other) {
          // Non-row arguments become null through the cast and compare unequal.
          return Equals(other as NodesOnMemberAssignmentRow);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public bool Equals(NodesOnMemberAssignmentRow? other) {
          // Null is never equal.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // The same instance is equal at once.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compared through the getters, so an unset node equals an explicit 0.
          if (Node != other.Node) return false;
          // Bitwise double comparison, as in Member: 0.0 and -0.0 differ.
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FromStart, other.FromStart)) return false;
          // Unknown fields must match too.
          return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override int GetHashCode() {
          // XOR of the present fields' hashes, starting from 1.
          int hash = 1;
          if (HasNode) hash ^= Node.GetHashCode();
          // Hashed by the same bitwise comparer that Equals uses.
          if (HasFromStart) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FromStart);
          // Unknown fields are hashed only when present.
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public override string ToString() {
          // JSON diagnostic text, also used by the debugger display.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void WriteTo(pb::CodedOutputStream output) {
          // Hands off to WriteRawMessage, which calls InternalWriteTo below.
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Node is field 1 as a varint: tag 1 × 8 + 0 = 8.
          if (HasNode) {
            output.WriteRawTag(8);
            output.WriteInt32(Node);
          }
          if (HasFromStart) {
            // FromStart is field 2 with eight fixed bytes: tag 2 × 8 + 1 = 17.
            output.WriteRawTag(17);
            output.WriteDouble(FromStart);
          }
          // Unknown fields come after both known fields.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public int CalculateSize() {
          // Must equal the byte count InternalWriteTo produces.
          int size = 0;
          if (HasNode) {
            // One tag byte plus the varint size: node 12 costs 2 bytes, while a negative node
            // costs 11.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Node);
          }
          if (HasFromStart) {
            // The double always adds 1 + 8 = 9 bytes.
            size += 1 + 8;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void MergeFrom(NodesOnMemberAssignmentRow? other) {
          // Merging from null leaves this row unchanged.
          if (other == null) {
            return;
          }
          // Only fields set in the source overwrite this row.
          if (other.HasNode) {
            Node = other.Node;
          }
          if (other.HasFromStart) {
            FromStart = other.FromStart;
          }
          // Unknown fields from both rows are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        public void MergeFrom(pb::CodedInputStream input) {
          // Routes through ReadRawMessage into InternalMergeFrom, keeping fields the input does
          // not mention.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.1")]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Tags are read until ReadTag returns 0 at the end of the row's data.
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4, the low three bits of the tag, ends a group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Unrecognized tags are stored so they are written back later.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // A repeated node field overwrites the earlier one, so the last value wins.
                Node = input.ReadInt32();
                break;
              }
              case 17: {
                // Tag 17 carries eight fixed bytes read as a double.
                FromStart = input.ReadDouble();
                break;
              }
            }
          }
        }
        
      }

    }
    #endregion
    
  }

  #endregion
  
}

#endregion Designer generated code
