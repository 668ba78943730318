/*
 * Builds the protobuf reflection descriptor for the Member message once, and exposes it through
 * Descriptor. The static constructor decodes a base64 block of serialized descriptor bytes and
 * hands it to FileDescriptor.FromGeneratedCode. Along with the bytes it passes a tree that binds
 * each message to its CLR type, parser, property names and nested enums. Nothing needs to be
 * called first: touching Descriptor, or any other static member, runs the constructor before the
 * value is read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Zennefen.Api.Rfem.StructureCore {

  /// <summary>
  /// Static holder for the descriptor. Code that needs field metadata for Member and its nested row
  /// and table types reads it from here.
  /// </summary>
  public static class MemberReflection {

    #region Descriptor
    /// <summary>
    /// Set exactly once, by the static constructor, and never reassigned afterwards. Every caller
    /// shares this one instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Returns the cached instance. The static constructor has already run by the time the getter
    /// executes, so callers never see an unbuilt value.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this constructor once and guards it against concurrent first use. If
    /// decoding or building throws here, later access to the type fails with a
    /// TypeInitializationException.
    /// </summary>
    static MemberReflection() {
      // The string holds the serialized descriptor as base64. Convert.FromBase64String throws a
      // FormatException if the text is not valid base64.
      byte[] descriptorData = System.Convert.FromBase64String(
            "CitkbHViYWwvYXBpL3JmZW0vc3RydWN0dXJlX2NvcmUvbWVtYmVyLnByb3Rv" +
            "Eh5kbHViYWwuYXBpLnJmZW0uc3RydWN0dXJlX2NvcmUiihMKBk1lbWJlchIP" +
            "CgJubxgBIAEoBUgAiAEBEj4KBHR5cGUYAiABKA4yKy5kbHViYWwuYXBpLnJm" +
            "ZW0uc3RydWN0dXJlX2NvcmUuTWVtYmVyLlR5cGVIAYgBARJxCh9jcm9zc19z" +
            "ZWN0aW9uX2Rpc3RyaWJ1dGlvbl90eXBlGAMgASgOMkMuZGx1YmFsLmFwaS5y" +
            "ZmVtLnN0cnVjdHVyZV9jb3JlLk1lbWJlci5Dcm9zc1NlY3Rpb25EaXN0cmli" +
            "dXRpb25UeXBlSAKIAQESFwoKbm9kZV9zdGFydBgEIAEoBUgDiAEBEhUKCG5v" +
            "ZGVfZW5kGAUgASgFSASIAQESEwoGbGVuZ3RoGAYgASgBSAWIAQESMQokc2Vj" +
            "dGlvbl9kaXN0YW5jZV9mcm9tX3N0YXJ0X3JlbGF0aXZlGAcgASgBSAaIAQES" +
            "NQooY3Jvc3Nfc2VjdGlvbl9kaXN0YW5jZV9mcm9tX2VuZF9yZWxhdGl2ZRgI" +
            "IAEoAUgHiAEBEhsKDnJvdGF0aW9uX2FuZ2xlGAkgASgBSAiIAQESIAoTY3Jv" +
            "c3Nfc2VjdGlvbl9zdGFydBgKIAEoBUgJiAEBEmwKGm5vZGVzX29uX21lbWJl" +
            "cl9hc3NpZ25tZW50GAsgASgLMkMuZGx1YmFsLmFwaS5yZmVtLnN0cnVjdHVy" +
            "ZV9jb3JlLk1lbWJlci5Ob2Rlc09uTWVtYmVyQXNzaWdubWVudFRhYmxlSAqI" +
            "AQESJgoZbWVtYmVyX2VjY2VudHJpY2l0eV9zdGFydBgMIAEoBUgLiAEBEiQK" +
            "F21lbWJlcl9lY2NlbnRyaWNpdHlfZW5kGA0gASgFSAyIAQEabwocTm9kZXNP" +
            "bk1lbWJlckFzc2lnbm1lbnRUYWJsZRJPCgRyb3dzGAEgAygLMkEuZGx1YmFs" +
            "LmFwaS5yZmVtLnN0cnVjdHVyZV9jb3JlLk1lbWJlci5Ob2Rlc09uTWVtYmVy" +
            "QXNzaWdubWVudFJvdxpeChpOb2Rlc09uTWVtYmVyQXNzaWdubWVudFJvdxIR" +
            "CgRub2RlGAEgASgFSACIAQESFgoJZnJvbVN0YXJ0GAIgASgBSAGIAQFCBwoF" +
            "X25vZGVCDAoKX2Zyb21TdGFydCLyAwoEVHlwZRIQCgxUWVBFX1VOS05PV04Q" +
            "ABINCglUWVBFX0JFQU0QARIRCg1UWVBFX0JVQ0tMSU5HEAISGQoVVFlQRV9D" +
            "QUJMRV9PTl9QVUxMRVlTEAMSFAoQVFlQRV9DT01QUkVTU0lPThAEEh0KGVRZ" +
            "UEVfQ09VUExJTkdfSElOR0VfSElOR0UQBRIdChlUWVBFX0NPVVBMSU5HX0hJ" +
            "TkdFX1JJR0lEEAYSHQoZVFlQRV9DT1VQTElOR19SSUdJRF9ISU5HRRAHEg8K" +
            "C1RZUEVfREFNUEVSEAgSHAoYVFlQRV9ERUZJTkFCTEVfU1RJRkZORVNTEAkS" +
            "DgoKVFlQRV9KT0lTVBAKEhYKElRZUEVfTE9BRF9UUkFOU0ZFUhALEg4KClRZ" +
            "UEVfUkVCQVIQDBIUChBUWVBFX1JFU1VMVF9CRUFNEA0SFAoQVFlQRV9SRVNV" +
            "TFRfTElORRAOEg4KClRZUEVfUklHSUQQDxIPCgtUWVBFX1NQUklORxAQEiQK" +
            "IFRZUEVfU1VSRkFDRV9NT0RFTF9SRUZJTkVEX1dFTERTEBESJwojVFlQRV9T" +
            "VVJGQUNFX01PREVMX1NJTVBMSUZJRURfV0VMRFMQEhIOCgpUWVBFX1RSVVNT" +
            "EBMSFQoRVFlQRV9UUlVTU19PTkxZX04QFCKWBgocQ3Jvc3NTZWN0aW9uRGlz" +
            "dHJpYnV0aW9uVHlwZRIrCidDUk9TU19TRUNUSU9OX0RJU1RSSUJVVElPTl9U" +
            "WVBFX1VOSUZPUk0QABIqCiZDUk9TU19TRUNUSU9OX0RJU1RSSUJVVElPTl9U" +
            "WVBFX0xJTkVBUhABEigKJENST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZ" +
            "UEVfTk9ORRACEjgKNENST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZUEVf" +
            "T0ZGU0VUX0FUX0JPVEhfU0lERVMQAxI7CjdDUk9TU19TRUNUSU9OX0RJU1RS" +
            "SUJVVElPTl9UWVBFX09GRlNFVF9BVF9FTkRfT0ZfTUVNQkVSEAQSPQo5Q1JP" +
            "U1NfU0VDVElPTl9ESVNUUklCVVRJT05fVFlQRV9PRkZTRVRfQVRfU1RBUlRf" +
            "T0ZfTUVNQkVSEAUSKgomQ1JPU1NfU0VDVElPTl9ESVNUUklCVVRJT05fVFlQ" +
            "RV9TQURETEUQBhJECkBDUk9TU19TRUNUSU9OX0RJU1RSSUJVVElPTl9UWVBF" +
            "X1RBUEVSRURfQU5EX09GRlNFVF9BVF9CT1RIX1NJREVTEAcSRwpDQ1JPU1Nf" +
            "U0VDVElPTl9ESVNUUklCVVRJT05fVFlQRV9UQVBFUkVEX0FORF9PRkZTRVRf" +
            "QVRfRU5EX09GX01FTUJFUhAIEkkKRUNST1NTX1NFQ1RJT05fRElTVFJJQlVU" +
            "SU9OX1RZUEVfVEFQRVJFRF9BTkRfT0ZGU0VUX0FUX1NUQVJUX09GX01FTUJF" +
            "UhAJEjkKNUNST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZUEVfVEFQRVJF" +
            "RF9BVF9CT1RIX1NJREVTEAoSPAo4Q1JPU1NfU0VDVElPTl9ESVNUUklCVVRJ" +
            "T05fVFlQRV9UQVBFUkVEX0FUX0VORF9PRl9NRU1CRVIQCxI+CjpDUk9TU19T" +
            "RUNUSU9OX0RJU1RSSUJVVElPTl9UWVBFX1RBUEVSRURfQVRfU1RBUlRfT0Zf" +
            "TUVNQkVSEAxCBQoDX25vQgcKBV90eXBlQiIKIF9jcm9zc19zZWN0aW9uX2Rp" +
            "c3RyaWJ1dGlvbl90eXBlQg0KC19ub2RlX3N0YXJ0QgsKCV9ub2RlX2VuZEIJ" +
            "CgdfbGVuZ3RoQicKJV9zZWN0aW9uX2Rpc3RhbmNlX2Zyb21fc3RhcnRfcmVs" +
            "YXRpdmVCKwopX2Nyb3NzX3NlY3Rpb25fZGlzdGFuY2VfZnJvbV9lbmRfcmVs" +
            "YXRpdmVCEQoPX3JvdGF0aW9uX2FuZ2xlQhYKFF9jcm9zc19zZWN0aW9uX3N0" +
            "YXJ0Qh0KG19ub2Rlc19vbl9tZW1iZXJfYXNzaWdubWVudEIcChpfbWVtYmVy" +
            "X2VjY2VudHJpY2l0eV9zdGFydEIaChhfbWVtYmVyX2VjY2VudHJpY2l0eV9l" +
            "bmRiBnByb3RvMw==");
      // The empty array means this descriptor imports no other descriptor files. The outer info
      // has a null type and null parser because it stands for the file itself, not a message. Its
      // single child binds Member to thirteen property names, from No through
      // MemberEccentricityEnd. The second list repeats those thirteen names because it gives
      // Member's oneof names, one per field that can report presence. The two enum types are
      // listed in the order Type, then CrossSectionDistributionType. The two nested infos cover
      // NodesOnMemberAssignmentTable, whose one property Rows has no oneof names, and
      // NodesOnMemberAssignmentRow, with Node and FromStart in both lists. The library pairs these
      // names, enums and nested infos with the descriptor's entries by position. Reordering or
      // dropping an entry would therefore attach names to the wrong fields, or fail while the
      // descriptor is built.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rfem.StructureCore.Member), global::Zennefen.Api.Rfem.StructureCore.Member.Parser, new[]{ "No", "Type", "CrossSectionDistributionType", "NodeStart", "NodeEnd", "Length", "SectionDistanceFromStartRelative", "CrossSectionDistanceFromEndRelative", "RotationAngle", "CrossSectionStart", "NodesOnMemberAssignment", "MemberEccentricityStart", "MemberEccentricityEnd" }, new[]{ "No", "Type", "CrossSectionDistributionType", "NodeStart", "NodeEnd", "Length", "SectionDistanceFromStartRelative", "CrossSectionDistanceFromEndRelative", "RotationAngle", "CrossSectionStart", "NodesOnMemberAssignment", "MemberEccentricityStart", "MemberEccentricityEnd" }, new[]{ typeof(global::Zennefen.Api.Rfem.StructureCore.Member.Types.Type), typeof(global::Zennefen.Api.Rfem.StructureCore.Member.Types.CrossSectionDistributionType) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rfem.StructureCore.Member.Types.NodesOnMemberAssignmentTable), global::Zennefen.Api.Rfem.StructureCore.Member.Types.NodesOnMemberAssignmentTable.Parser, new[]{ "Rows" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rfem.StructureCore.Member.Types.NodesOnMemberAssignmentRow), global::Zennefen.Api.Rfem.StructureCore.Member.Types.NodesOnMemberAssignmentRow.Parser, new[]{ "Node", "FromStart" }, new[]{ "Node", "FromStart" }, null, null, null)})
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
