/*
 * Builds, once per process, the Protocol Buffers file descriptor for the MemberEccentricity
 * message and exposes it so Google.Protobuf reflection can resolve that message's schema. The
 * static constructor decodes an embedded Base64 blob into serialized descriptor bytes. It links
 * those bytes to the Common descriptor they depend on and binds the message to its CLR type,
 * parser, ten property names and three nested enum types. Descriptor only hands out the result the
 * constructor stored.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Zennefen.Api.Rstab.TypesForMembers {

  /// <summary>Holder for reflection information generated from zennefen/api/rstab/types_for_members/member_eccentricity.proto</summary>
  public static partial class MemberEccentricityReflection {

    #region Descriptor
    /// <summary>File descriptor for zennefen/api/rstab/types_for_members/member_eccentricity.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first runs the static constructor, so callers never see an unset
      // value; if construction threw, every access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain, before any static member is used, and
    /// blocks concurrent first readers until it finishes, so all callers share one descriptor
    /// instance.
    /// </summary>
    static MemberEccentricityReflection() {
      // The string pieces are joined before decoding, so they form a single Base64 text; a
      // malformed piece would throw FormatException here and fail type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjxkbHViYWwvYXBpL3JzdGFiL3R5cGVzX2Zvcl9tZW1iZXJzL21lbWJlcl9l",
            "Y2NlbnRyaWNpdHkucHJvdG8SImRsdWJhbC5hcGkucnN0YWIudHlwZXNfZm9y",
            "X21lbWJlcnMaHmRsdWJhbC9hcGkvY29tbW9uL2NvbW1vbi5wcm90byLCCgoS",
            "TWVtYmVyRWNjZW50cmljaXR5Eg8KAm5vGAEgASgFSACIAQESaQoSc3BlY2lm",
            "aWNhdGlvbl90eXBlGAIgASgOMkguZGx1YmFsLmFwaS5yc3RhYi50eXBlc19m",
            "b3JfbWVtYmVycy5NZW1iZXJFY2NlbnRyaWNpdHkuU3BlY2lmaWNhdGlvblR5",
            "cGVIAYgBARJRChFjb29yZGluYXRlX3N5c3RlbRgDIAEoCzIxLmRsdWJhbC5h",
            "cGkuY29tbW9uLkNvb3JkaW5hdGVTeXN0ZW1SZXByZXNlbnRhdGlvbkgCiAEB",
            "EhUKCG9mZnNldF94GAQgASgBSAOIAQESFQoIb2Zmc2V0X3kYBSABKAFIBIgB",
            "ARIVCghvZmZzZXRfehgGIAEoAUgFiAEBEiUKGHRyYW5zdmVyc2Vfb2Zmc2V0",
            "X2FjdGl2ZRgHIAEoCEgGiAEBEiAKE2F4aWFsX29mZnNldF9hY3RpdmUYCCAB",
            "KAhIB4gBARKHAQoiaG9yaXpvbnRhbF9jcm9zc19zZWN0aW9uX2FsaWdubWVu",
            "dBgJIAEoDjJWLmRsdWJhbC5hcGkucnN0YWIudHlwZXNfZm9yX21lbWJlcnMu",
            "TWVtYmVyRWNjZW50cmljaXR5Lkhvcml6b250YWxDcm9zc1NlY3Rpb25BbGln",
            "bm1lbnRICIgBARKDAQogdmVydGljYWxfY3Jvc3Nfc2VjdGlvbl9hbGlnbm1l",
            "bnQYCiABKA4yVC5kbHViYWwuYXBpLnJzdGFiLnR5cGVzX2Zvcl9tZW1iZXJz",
            "Lk1lbWJlckVjY2VudHJpY2l0eS5WZXJ0aWNhbENyb3NzU2VjdGlvbkFsaWdu",
            "bWVudEgJiAEBIo4BChFTcGVjaWZpY2F0aW9uVHlwZRIqCiZTUEVDSUZJQ0FU",
            "SU9OX1RZUEVfUkVMQVRJVkVfVE9fU0VDVElPThAAEh8KG1NQRUNJRklDQVRJ",
            "T05fVFlQRV9BQlNPTFVURRABEiwKKFNQRUNJRklDQVRJT05fVFlQRV9SRUxB",
            "VElWRV9BTkRfQUJTT0xVVEUQAiKrAQofSG9yaXpvbnRhbENyb3NzU2VjdGlv",
            "bkFsaWdubWVudBIrCidIT1JJWk9OVEFMX0NST1NTX1NFQ1RJT05fQUxJR05N",
            "RU5UX0xFRlQQABItCilIT1JJWk9OVEFMX0NST1NTX1NFQ1RJT05fQUxJR05N",
            "RU5UX0NFTlRFUhABEiwKKEhPUklaT05UQUxfQ1JPU1NfU0VDVElPTl9BTElH",
            "Tk1FTlRfUklHSFQQAiKjAQodVmVydGljYWxDcm9zc1NlY3Rpb25BbGlnbm1l",
            "bnQSKAokVkVSVElDQUxfQ1JPU1NfU0VDVElPTl9BTElHTk1FTlRfVE9QEAAS",
            "KwonVkVSVElDQUxfQ1JPU1NfU0VDVElPTl9BTElHTk1FTlRfQk9UVE9NEAES",
            "KwonVkVSVElDQUxfQ1JPU1NfU0VDVElPTl9BTElHTk1FTlRfQ0VOVEVSEAJC",
            "BQoDX25vQhUKE19zcGVjaWZpY2F0aW9uX3R5cGVCFAoSX2Nvb3JkaW5hdGVf",
            "c3lzdGVtQgsKCV9vZmZzZXRfeEILCglfb2Zmc2V0X3lCCwoJX29mZnNldF96",
            "QhsKGV90cmFuc3ZlcnNlX29mZnNldF9hY3RpdmVCFgoUX2F4aWFsX29mZnNl",
            "dF9hY3RpdmVCJQojX2hvcml6b250YWxfY3Jvc3Nfc2VjdGlvbl9hbGlnbm1l",
            "bnRCIwohX3ZlcnRpY2FsX2Nyb3NzX3NlY3Rpb25fYWxpZ25tZW50YgZwcm90",
            "bzM="));
      // FromGeneratedCode parses the bytes and resolves references against the listed dependency,
      // so CommonReflection.Descriptor is initialized first. The outer info has no top-level enums
      // or extensions, and its single nested entry binds MemberEccentricity to its parser. That
      // entry's name arrays and enum types are matched to the descriptor's fields, oneofs and
      // nested enums by position, so their order must follow the serialized declarations.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Zennefen.Api.Common.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity), global::Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Parser, new[]{ "No", "SpecificationType", "CoordinateSystem", "OffsetX", "OffsetY", "OffsetZ", "TransverseOffsetActive", "AxialOffsetActive", "HorizontalCrossSectionAlignment", "VerticalCrossSectionAlignment" }, new[]{ "No", "SpecificationType", "CoordinateSystem", "OffsetX", "OffsetY", "OffsetZ", "TransverseOffsetActive", "AxialOffsetActive", "HorizontalCrossSectionAlignment", "VerticalCrossSectionAlignment" }, new[]{ typeof(global::Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Types.SpecificationType), typeof(global::Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Types.HorizontalCrossSectionAlignment), typeof(global::Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Types.VerticalCrossSectionAlignment) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
