#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Zennefen.Api.Rfem.StructureCore {

  /// <summary>Holder for reflection information generated from zennefen/api/rfem/structure_core/cross_section.proto</summary>
  public static class CrossSectionReflection {

    #region Descriptor
    /// <summary>File descriptor for zennefen/api/rfem/structure_core/cross_section.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before this getter can first run, so callers never see the
      // field unset, and every call returns the same instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once per app domain, on first use of the class, and does so
    /// thread-safely. If decoding or descriptor building throws here, the class is unusable and
    /// later accesses raise TypeInitializationException.
    /// </summary>
    static CrossSectionReflection() {
      // The split strings are joined back into one base64 text and turned into the serialized
      // descriptor bytes. Every character matters: any change breaks decoding, or yields a
      // descriptor that no longer lines up with the type info below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjJkbHViYWwvYXBpL3JmZW0vc3RydWN0dXJlX2NvcmUvY3Jvc3Nfc2VjdGlv",
            "bi5wcm90bxIeZGx1YmFsLmFwaS5yZmVtLnN0cnVjdHVyZV9jb3JlIrQSCgxD",
            "cm9zc1NlY3Rpb24SDwoCbm8YASABKAVIAIgBARJECgR0eXBlGAIgASgOMjEu",
            "ZGx1YmFsLmFwaS5yZmVtLnN0cnVjdHVyZV9jb3JlLkNyb3NzU2VjdGlvbi5U",
            "eXBlSAGIAQESXwoSbWFudWZhY3R1cmluZ190eXBlGAMgASgOMj4uZGx1YmFs",
            "LmFwaS5yZmVtLnN0cnVjdHVyZV9jb3JlLkNyb3NzU2VjdGlvbi5NYW51ZmFj",
            "dHVyaW5nVHlwZUgCiAEBEhEKBG5hbWUYBCABKAlIA4gBARIVCghtYXRlcmlh",
            "bBgFIAEoBUgEiAEBEmMKFHBhcmFtZXRyaXphdGlvbl90eXBlGAYgASgOMkAu",
            "ZGx1YmFsLmFwaS5yZmVtLnN0cnVjdHVyZV9jb3JlLkNyb3NzU2VjdGlvbi5Q",
            "YXJhbWV0cml6YXRpb25UeXBlSAWIAQESDgoBYhgHIAEoAUgGiAEBEhAKA2Jf",
            "YhgIIAEoAUgHiAEBEhAKA2JfdBgJIAEoAUgIiAEBEg4KAWQYCiABKAFICYgB",
            "ARIOCgFoGAsgASgBSAqIAQESEAoDcl8xGAwgASgBSAuIAQESEAoDcl8yGA0g",
            "ASgBSAyIAQESEAoDcl9pGA4gASgBSA2IAQESEAoDcl9vGA8gASgBSA6IAQES",
            "DgoBdBgQIAEoAUgPiAEBEhAKA3RfYhgRIAEoAUgQiAEBEhAKA3RfZhgSIAEo",
            "AUgRiAEBEhAKA3RfaBgTIAEoAUgSiAEBEhAKA3RfdxgUIAEoAUgTiAEBEhIK",
            "BXJfMV9iGBUgASgBSBSIAQESEgoFcl8xX3QYFiABKAFIFYgBARISCgV0X2Zf",
            "YhgXIAEoAUgWiAEBEhIKBXRfZl90GBggASgBSBeIAQESEAoDYl9pGBkgASgB",
            "SBiIAQESEgoFcl8yX2gYGiABKAFIGYgBARISCgVyXzJfYhgbIAEoAUgaiAEB",
            "InIKBFR5cGUSEAoMVFlQRV9VTktOT1dOEAASGAoUVFlQRV9QQVJBTUVUUklD",
            "X0JBUlMQARIdChlUWVBFX1BBUkFNRVRSSUNfTUFTU0lWRV9JEAISHwobVFlQ",
            "RV9QQVJBTUVUUklDX1RISU5fV0FMTEVEEAMimQEKEU1hbnVmYWN0dXJpbmdU",
            "eXBlEh4KGk1BTlVGQUNUVVJJTkdfVFlQRV9VTktOT1dOEAASIgoeTUFOVUZB",
            "Q1RVUklOR19UWVBFX0NPTERfRk9STUVEEAESIQodTUFOVUZBQ1RVUklOR19U",
            "WVBFX0hPVF9ST0xMRUQQAhIdChlNQU5VRkFDVFVSSU5HX1RZUEVfV0VMREVE",
            "EAMizAgKE1BhcmFtZXRyaXphdGlvblR5cGUSIAocUEFSQU1FVFJJWkFUSU9O",
            "X1RZUEVfVU5LTk9XThAAEjgKNFBBUkFNRVRSSVpBVElPTl9UWVBFX1BBUkFN",
            "RVRSSUNfQkFSU19fRkxBVF9CQVJfX0ZMQVQQARI6CjZQQVJBTUVUUklaQVRJ",
            "T05fVFlQRV9QQVJBTUVUUklDX0JBUlNfX1JPVU5EX0JBUl9fUk9VTkQQAhJK",
            "CkZQQVJBTUVUUklaQVRJT05fVFlQRV9QQVJBTUVUUklDX0JBUlNfX1NIQVJQ",
            "X0NPUk5FUl9TUVVBUkVfQkFSX19TUVVBUkVTEAMSRgpCUEFSQU1FVFJJWkFU",
            "SU9OX1RZUEVfUEFSQU1FVFJJQ19NQVNTSVZFX0lfX01BU1NJVkVfUkVDVEFO",
            "R0xFX19SX00xEAQSQgo+UEFSQU1FVFJJWkFUSU9OX1RZUEVfUEFSQU1FVFJJ",
            "Q19USElOX1dBTExFRF9fQk9YX1RZUEVfQV9fQk9YX0EQBRI7CjdQQVJBTUVU",
            "UklaQVRJT05fVFlQRV9QQVJBTUVUUklDX1RISU5fV0FMTEVEX19DSEFOTkVM",
            "X19VEAYSTQpJUEFSQU1FVFJJWkFUSU9OX1RZUEVfUEFSQU1FVFJJQ19USElO",
            "X1dBTExFRF9fQ0lSQ1VMQVJfSE9MTE9XX1NFQ1RJT05fX0NIUxAHEkQKQFBB",
            "UkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRURfX0VR",
            "VUFMX0xFR19BTkdMRV9fTEUQCBI9CjlQQVJBTUVUUklaQVRJT05fVFlQRV9Q",
            "QVJBTUVUUklDX1RISU5fV0FMTEVEX19JX1NFQ1RJT05fX0kQCRJQCkxQQVJB",
            "TUVUUklaQVRJT05fVFlQRV9QQVJBTUVUUklDX1RISU5fV0FMTEVEX19SRUNU",
            "QU5HVUxBUl9IT0xMT1dfU0VDVElPTl9fUkhTEAoSTwpLUEFSQU1FVFJJWkFU",
            "SU9OX1RZUEVfUEFSQU1FVFJJQ19USElOX1dBTExFRF9fU0lOR0xZX1NZTU1F",
            "VFJJQ19JX1NFQ1RJT05fX0lTEAsSSwpHUEFSQU1FVFJJWkFUSU9OX1RZUEVf",
            "UEFSQU1FVFJJQ19USElOX1dBTExFRF9fU1FVQVJFX0hPTExPV19TRUNUSU9O",
            "X19TSFMQDBI9CjlQQVJBTUVUUklaQVRJT05fVFlQRV9QQVJBTUVUUklDX1RI",
            "SU5fV0FMTEVEX19UX1NFQ1RJT05fX1QQDRJGCkJQQVJBTUVUUklaQVRJT05f",
            "VFlQRV9QQVJBTUVUUklDX1RISU5fV0FMTEVEX19VTkVRVUFMX0xFR19BTkdM",
            "RV9fTFUQDhI9CjlQQVJBTUVUUklaQVRJT05fVFlQRV9QQVJBTUVUUklDX1RI",
            "SU5fV0FMTEVEX19aX1NFQ1RJT05fX1oQD0IFCgNfbm9CBwoFX3R5cGVCFQoT",
            "X21hbnVmYWN0dXJpbmdfdHlwZUIHCgVfbmFtZUILCglfbWF0ZXJpYWxCFwoV",
            "X3BhcmFtZXRyaXphdGlvbl90eXBlQgQKAl9iQgYKBF9iX2JCBgoEX2JfdEIE",
            "CgJfZEIECgJfaEIGCgRfcl8xQgYKBF9yXzJCBgoEX3JfaUIGCgRfcl9vQgQK",
            "Al90QgYKBF90X2JCBgoEX3RfZkIGCgRfdF9oQgYKBF90X3dCCAoGX3JfMV9i",
            "QggKBl9yXzFfdEIICgZfdF9mX2JCCAoGX3RfZl90QgYKBF9iX2lCCAoGX3Jf",
            "Ml9oQggKBl9yXzJfYmIGcHJvdG8z"));
      // The empty FileDescriptor array declares no dependencies on other proto files. In the outer
      // type info, the two nulls mean no file-level enums and no extensions. The one nested entry
      // maps CrossSection and its Parser. After that come 27 property names, then the oneof names,
      // which pair with the property names one to one, then the three nested enum types and null
      // for extensions and nested messages. Entries are matched to the descriptor by position, so
      // reordering or dropping a name attaches accessors to the wrong fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rfem.StructureCore.CrossSection), global::Zennefen.Api.Rfem.StructureCore.CrossSection.Parser, new[]{ "No", "Type", "ManufacturingType", "Name", "Material", "ParametrizationType", "B", "BB", "BT", "D", "H", "R1", "R2", "RI", "RO", "T", "TB", "TF", "TH", "TW", "R1B", "R1T", "TFB", "TFT", "BI", "R2H", "R2B" }, new[]{ "No", "Type", "ManufacturingType", "Name", "Material", "ParametrizationType", "B", "BB", "BT", "D", "H", "R1", "R2", "RI", "RO", "T", "TB", "TF", "TH", "TW", "R1B", "R1T", "TFB", "TFT", "BI", "R2H", "R2B" }, new[]{ typeof(global::Zennefen.Api.Rfem.StructureCore.CrossSection.Types.Type), typeof(global::Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ManufacturingType), typeof(global::Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
