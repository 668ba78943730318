/*
 * Builds, once per process, the protobuf file descriptor for the Member message, its two nested
 * messages (a table and its rows) and its two nested enums, and exposes it through the static
 * Descriptor property. The static constructor decodes an embedded Base64 string into serialized
 * descriptor bytes and passes them to FromGeneratedCode together with CLR type info. That type
 * info ties each message to its C# class, parser and property names. Reading Descriptor makes the
 * runtime run the static constructor first, so the field is filled before it is returned.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Zennefen.Api.Rstab.StructureCore {

  /// <summary>Holder for reflection information generated from zennefen/api/rstab/structure_core/member.proto</summary>
  public static class MemberReflection {

    #region Descriptor
    /// <summary>File descriptor for zennefen/api/rstab/structure_core/member.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached descriptor without any further work. If the static constructor threw,
      // every access to this property raises TypeInitializationException instead of returning a
      // value.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, so the same instance is shared by every caller for
    /// the life of the process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs a static constructor once, before the first static member access, and blocks
    /// other threads meanwhile, so no extra locking is needed here.
    /// </summary>
    static MemberReflection() {
      // The chunks are concatenated first and then decoded as a single Base64 string. Any
      // malformed character makes FromBase64String throw FormatException, which surfaces as
      // TypeInitializationException on this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CixkbHViYWwvYXBpL3JzdGFiL3N0cnVjdHVyZV9jb3JlL21lbWJlci5wcm90",
            "bxIfZGx1YmFsLmFwaS5yc3RhYi5zdHJ1Y3R1cmVfY29yZSLQEQoGTWVtYmVy",
            "Eg8KAm5vGAEgASgFSACIAQESPwoEdHlwZRgCIAEoDjIsLmRsdWJhbC5hcGku",
            "cnN0YWIuc3RydWN0dXJlX2NvcmUuTWVtYmVyLlR5cGVIAYgBARJyCh9jcm9z",
            "c19zZWN0aW9uX2Rpc3RyaWJ1dGlvbl90eXBlGAMgASgOMkQuZGx1YmFsLmFw",
            "aS5yc3RhYi5zdHJ1Y3R1cmVfY29yZS5NZW1iZXIuQ3Jvc3NTZWN0aW9uRGlz",
            "dHJpYnV0aW9uVHlwZUgCiAEBEhcKCm5vZGVfc3RhcnQYBCABKAVIA4gBARIV",
            "Cghub2RlX2VuZBgFIAEoBUgEiAEBEhMKBmxlbmd0aBgGIAEoAUgFiAEBEjEK",
            "JHNlY3Rpb25fZGlzdGFuY2VfZnJvbV9zdGFydF9yZWxhdGl2ZRgHIAEoAUgG",
            "iAEBEjUKKGNyb3NzX3NlY3Rpb25fZGlzdGFuY2VfZnJvbV9lbmRfcmVsYXRp",
            "dmUYCCABKAFIB4gBARIbCg5yb3RhdGlvbl9hbmdsZRgJIAEoAUgIiAEBEiAK",
            "E2Nyb3NzX3NlY3Rpb25fc3RhcnQYCiABKAVICYgBARJtChpub2Rlc19vbl9t",
            "ZW1iZXJfYXNzaWdubWVudBgLIAEoCzJELmRsdWJhbC5hcGkucnN0YWIuc3Ry",
            "dWN0dXJlX2NvcmUuTWVtYmVyLk5vZGVzT25NZW1iZXJBc3NpZ25tZW50VGFi",
            "bGVICogBARImChltZW1iZXJfZWNjZW50cmljaXR5X3N0YXJ0GAwgASgFSAuI",
            "AQESJAoXbWVtYmVyX2VjY2VudHJpY2l0eV9lbmQYDSABKAVIDIgBARpwChxO",
            "b2Rlc09uTWVtYmVyQXNzaWdubWVudFRhYmxlElAKBHJvd3MYASADKAsyQi5k",
            "bHViYWwuYXBpLnJzdGFiLnN0cnVjdHVyZV9jb3JlLk1lbWJlci5Ob2Rlc09u",
            "TWVtYmVyQXNzaWdubWVudFJvdxpeChpOb2Rlc09uTWVtYmVyQXNzaWdubWVu",
            "dFJvdxIRCgRub2RlGAEgASgFSACIAQESFgoJZnJvbVN0YXJ0GAIgASgBSAGI",
            "AQFCBwoFX25vZGVCDAoKX2Zyb21TdGFydCK0AgoEVHlwZRIQCgxUWVBFX1VO",
            "S05PV04QABINCglUWVBFX0JFQU0QARIRCg1UWVBFX0JVQ0tMSU5HEAISFAoQ",
            "VFlQRV9DT01QUkVTU0lPThADEh0KGVRZUEVfQ09VUExJTkdfSElOR0VfSElO",
            "R0UQBBIdChlUWVBFX0NPVVBMSU5HX0hJTkdFX1JJR0lEEAUSHQoZVFlQRV9D",
            "T1VQTElOR19SSUdJRF9ISU5HRRAGEg8KC1RZUEVfREFNUEVSEAcSHAoYVFlQ",
            "RV9ERUZJTkFCTEVfU1RJRkZORVNTEAgSDgoKVFlQRV9KT0lTVBAJEg4KClRZ",
            "UEVfUklHSUQQChIPCgtUWVBFX1NQUklORxALEg4KClRZUEVfVFJVU1MQDBIV",
            "ChFUWVBFX1RSVVNTX09OTFlfThANIpYGChxDcm9zc1NlY3Rpb25EaXN0cmli",
            "dXRpb25UeXBlEisKJ0NST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZUEVf",
            "VU5JRk9STRAAEioKJkNST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZUEVf",
            "TElORUFSEAESKAokQ1JPU1NfU0VDVElPTl9ESVNUUklCVVRJT05fVFlQRV9O",
            "T05FEAISOAo0Q1JPU1NfU0VDVElPTl9ESVNUUklCVVRJT05fVFlQRV9PRkZT",
            "RVRfQVRfQk9USF9TSURFUxADEjsKN0NST1NTX1NFQ1RJT05fRElTVFJJQlVU",
            "SU9OX1RZUEVfT0ZGU0VUX0FUX0VORF9PRl9NRU1CRVIQBBI9CjlDUk9TU19T",
            "RUNUSU9OX0RJU1RSSUJVVElPTl9UWVBFX09GRlNFVF9BVF9TVEFSVF9PRl9N",
            "RU1CRVIQBRIqCiZDUk9TU19TRUNUSU9OX0RJU1RSSUJVVElPTl9UWVBFX1NB",
            "RERMRRAGEkQKQENST1NTX1NFQ1RJT05fRElTVFJJQlVUSU9OX1RZUEVfVEFQ",
            "RVJFRF9BTkRfT0ZGU0VUX0FUX0JPVEhfU0lERVMQBxJHCkNDUk9TU19TRUNU",
            "SU9OX0RJU1RSSUJVVElPTl9UWVBFX1RBUEVSRURfQU5EX09GRlNFVF9BVF9F",
            "TkRfT0ZfTUVNQkVSEAgSSQpFQ1JPU1NfU0VDVElPTl9ESVNUUklCVVRJT05f",
            "VFlQRV9UQVBFUkVEX0FORF9PRkZTRVRfQVRfU1RBUlRfT0ZfTUVNQkVSEAkS",
            "OQo1Q1JPU1NfU0VDVElPTl9ESVNUUklCVVRJT05fVFlQRV9UQVBFUkVEX0FU",
            "X0JPVEhfU0lERVMQChI8CjhDUk9TU19TRUNUSU9OX0RJU1RSSUJVVElPTl9U",
            "WVBFX1RBUEVSRURfQVRfRU5EX09GX01FTUJFUhALEj4KOkNST1NTX1NFQ1RJ",
            "T05fRElTVFJJQlVUSU9OX1RZUEVfVEFQRVJFRF9BVF9TVEFSVF9PRl9NRU1C",
            "RVIQDEIFCgNfbm9CBwoFX3R5cGVCIgogX2Nyb3NzX3NlY3Rpb25fZGlzdHJp",
            "YnV0aW9uX3R5cGVCDQoLX25vZGVfc3RhcnRCCwoJX25vZGVfZW5kQgkKB19s",
            "ZW5ndGhCJwolX3NlY3Rpb25fZGlzdGFuY2VfZnJvbV9zdGFydF9yZWxhdGl2",
            "ZUIrCilfY3Jvc3Nfc2VjdGlvbl9kaXN0YW5jZV9mcm9tX2VuZF9yZWxhdGl2",
            "ZUIRCg9fcm90YXRpb25fYW5nbGVCFgoUX2Nyb3NzX3NlY3Rpb25fc3RhcnRC",
            "HQobX25vZGVzX29uX21lbWJlcl9hc3NpZ25tZW50QhwKGl9tZW1iZXJfZWNj",
            "ZW50cmljaXR5X3N0YXJ0QhoKGF9tZW1iZXJfZWNjZW50cmljaXR5X2VuZGIG",
            "cHJvdG8z"));
      // The empty array means this descriptor depends on no other proto files. The outer nulls
      // mean there are no file-level enums or extensions. For Member, the first list names the C#
      // property for each field and the second names the oneof that each field belongs to. Both
      // lists are matched to the descriptor's fields by position, so reordering either one would
      // bind reflection to the wrong properties. The Type and CrossSectionDistributionType entries
      // register the nested enums. The nested type infos cover the table, whose repeated Rows
      // field has no oneof, and the row, whose Node and FromStart fields each carry one for
      // presence tracking.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rstab.StructureCore.Member), global::Zennefen.Api.Rstab.StructureCore.Member.Parser, new[]{ "No", "Type", "CrossSectionDistributionType", "NodeStart", "NodeEnd", "Length", "SectionDistanceFromStartRelative", "CrossSectionDistanceFromEndRelative", "RotationAngle", "CrossSectionStart", "NodesOnMemberAssignment", "MemberEccentricityStart", "MemberEccentricityEnd" }, new[]{ "No", "Type", "CrossSectionDistributionType", "NodeStart", "NodeEnd", "Length", "SectionDistanceFromStartRelative", "CrossSectionDistanceFromEndRelative", "RotationAngle", "CrossSectionStart", "NodesOnMemberAssignment", "MemberEccentricityStart", "MemberEccentricityEnd" }, new[]{ typeof(global::Zennefen.Api.Rstab.StructureCore.Member.Types.Type), typeof(global::Zennefen.Api.Rstab.StructureCore.Member.Types.CrossSectionDistributionType) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable), global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentTable.Parser, new[]{ "Rows" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow), global::Zennefen.Api.Rstab.StructureCore.Member.Types.NodesOnMemberAssignmentRow.Parser, new[]{ "Node", "FromStart" }, new[]{ "Node", "FromStart" }, null, null, null)})
          }));
    }
    #endregion

  }
}
