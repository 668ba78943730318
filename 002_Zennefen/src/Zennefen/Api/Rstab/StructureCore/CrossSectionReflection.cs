#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Zennefen.Api.Rstab.StructureCore {

  /// <summary>Holder for reflection information generated from zennefen/api/rstab/structure_core/cross_section.proto</summary>
  public static partial class CrossSectionReflection {

    #region Descriptor
    /// <summary>File descriptor for zennefen/api/rstab/structure_core/cross_section.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the value the static constructor stored, so a reader never sees it unset. If the
      // constructor throws, every access to this property throws TypeInitializationException
      // instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never written again.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor exactly once, thread-safely, before the first access to
    /// any static member. Descriptor setup therefore needs no locking.
    /// </summary>
    static CrossSectionReflection() {
      // The fragments are concatenated first and decoded second, so where they are split has no
      // effect. Convert.FromBase64String throws FormatException if the joined text is not valid
      // base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjNkbHViYWwvYXBpL3JzdGFiL3N0cnVjdHVyZV9jb3JlL2Nyb3NzX3NlY3Rp",
            "b24ucHJvdG8SH2RsdWJhbC5hcGkucnN0YWIuc3RydWN0dXJlX2NvcmUitxIK",
            "DENyb3NzU2VjdGlvbhIPCgJubxgBIAEoBUgAiAEBEkUKBHR5cGUYAiABKA4y",
            "Mi5kbHViYWwuYXBpLnJzdGFiLnN0cnVjdHVyZV9jb3JlLkNyb3NzU2VjdGlv",
            "bi5UeXBlSAGIAQESYAoSbWFudWZhY3R1cmluZ190eXBlGAMgASgOMj8uZGx1",
            "YmFsLmFwaS5yc3RhYi5zdHJ1Y3R1cmVfY29yZS5Dcm9zc1NlY3Rpb24uTWFu",
            "dWZhY3R1cmluZ1R5cGVIAogBARIRCgRuYW1lGAQgASgJSAOIAQESFQoIbWF0",
            "ZXJpYWwYBSABKAVIBIgBARJkChRwYXJhbWV0cml6YXRpb25fdHlwZRgGIAEo",
            "DjJBLmRsdWJhbC5hcGkucnN0YWIuc3RydWN0dXJlX2NvcmUuQ3Jvc3NTZWN0",
            "aW9uLlBhcmFtZXRyaXphdGlvblR5cGVIBYgBARIOCgFiGAcgASgBSAaIAQES",
            "EAoDYl9iGAggASgBSAeIAQESEAoDYl90GAkgASgBSAiIAQESDgoBZBgKIAEo",
            "AUgJiAEBEg4KAWgYCyABKAFICogBARIQCgNyXzEYDCABKAFIC4gBARIQCgNy",
            "XzIYDSABKAFIDIgBARIQCgNyX2kYDiABKAFIDYgBARIQCgNyX28YDyABKAFI",
            "DogBARIOCgF0GBAgASgBSA+IAQESEAoDdF9iGBEgASgBSBCIAQESEAoDdF9m",
            "GBIgASgBSBGIAQESEAoDdF9oGBMgASgBSBKIAQESEAoDdF93GBQgASgBSBOI",
            "AQESEgoFcl8xX2IYFSABKAFIFIgBARISCgVyXzFfdBgWIAEoAUgViAEBEhIK",
            "BXRfZl9iGBcgASgBSBaIAQESEgoFdF9mX3QYGCABKAFIF4gBARIQCgNiX2kY",
            "GSABKAFIGIgBARISCgVyXzJfaBgaIAEoAUgZiAEBEhIKBXJfMl9iGBsgASgB",
            "SBqIAQEicgoEVHlwZRIQCgxUWVBFX1VOS05PV04QABIYChRUWVBFX1BBUkFN",
            "RVRSSUNfQkFSUxABEh0KGVRZUEVfUEFSQU1FVFJJQ19NQVNTSVZFX0kQAhIf",
            "ChtUWVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRUQQAyKZAQoRTWFudWZhY3R1",
            "cmluZ1R5cGUSHgoaTUFOVUZBQ1RVUklOR19UWVBFX1VOS05PV04QABIiCh5N",
            "QU5VRkFDVFVSSU5HX1RZUEVfQ09MRF9GT1JNRUQQARIhCh1NQU5VRkFDVFVS",
            "SU5HX1RZUEVfSE9UX1JPTExFRBACEh0KGU1BTlVGQUNUVVJJTkdfVFlQRV9X",
            "RUxERUQQAyLMCAoTUGFyYW1ldHJpemF0aW9uVHlwZRIgChxQQVJBTUVUUkla",
            "QVRJT05fVFlQRV9VTktOT1dOEAASOAo0UEFSQU1FVFJJWkFUSU9OX1RZUEVf",
            "UEFSQU1FVFJJQ19CQVJTX19GTEFUX0JBUl9fRkxBVBABEjoKNlBBUkFNRVRS",
            "SVpBVElPTl9UWVBFX1BBUkFNRVRSSUNfQkFSU19fUk9VTkRfQkFSX19ST1VO",
            "RBACEkoKRlBBUkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRSSUNfQkFSU19f",
            "U0hBUlBfQ09STkVSX1NRVUFSRV9CQVJfX1NRVUFSRVMQAxJGCkJQQVJBTUVU",
            "UklaQVRJT05fVFlQRV9QQVJBTUVUUklDX01BU1NJVkVfSV9fTUFTU0lWRV9S",
            "RUNUQU5HTEVfX1JfTTEQBBJCCj5QQVJBTUVUUklaQVRJT05fVFlQRV9QQVJB",
            "TUVUUklDX1RISU5fV0FMTEVEX19CT1hfVFlQRV9BX19CT1hfQRAFEjsKN1BB",
            "UkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRURfX0NI",
            "QU5ORUxfX1UQBhJNCklQQVJBTUVUUklaQVRJT05fVFlQRV9QQVJBTUVUUklD",
            "X1RISU5fV0FMTEVEX19DSVJDVUxBUl9IT0xMT1dfU0VDVElPTl9fQ0hTEAcS",
            "RApAUEFSQU1FVFJJWkFUSU9OX1RZUEVfUEFSQU1FVFJJQ19USElOX1dBTExF",
            "RF9fRVFVQUxfTEVHX0FOR0xFX19MRRAIEj0KOVBBUkFNRVRSSVpBVElPTl9U",
            "WVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRURfX0lfU0VDVElPTl9fSRAJElAK",
            "TFBBUkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRURf",
            "X1JFQ1RBTkdVTEFSX0hPTExPV19TRUNUSU9OX19SSFMQChJPCktQQVJBTUVU",
            "UklaQVRJT05fVFlQRV9QQVJBTUVUUklDX1RISU5fV0FMTEVEX19TSU5HTFlf",
            "U1lNTUVUUklDX0lfU0VDVElPTl9fSVMQCxJLCkdQQVJBTUVUUklaQVRJT05f",
            "VFlQRV9QQVJBTUVUUklDX1RISU5fV0FMTEVEX19TUVVBUkVfSE9MTE9XX1NF",
            "Q1RJT05fX1NIUxAMEj0KOVBBUkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRS",
            "SUNfVEhJTl9XQUxMRURfX1RfU0VDVElPTl9fVBANEkYKQlBBUkFNRVRSSVpB",
            "VElPTl9UWVBFX1BBUkFNRVRSSUNfVEhJTl9XQUxMRURfX1VORVFVQUxfTEVH",
            "X0FOR0xFX19MVBAOEj0KOVBBUkFNRVRSSVpBVElPTl9UWVBFX1BBUkFNRVRS",
            "SUNfVEhJTl9XQUxMRURfX1pfU0VDVElPTl9fWhAPQgUKA19ub0IHCgVfdHlw",
            "ZUIVChNfbWFudWZhY3R1cmluZ190eXBlQgcKBV9uYW1lQgsKCV9tYXRlcmlh",
            "bEIXChVfcGFyYW1ldHJpemF0aW9uX3R5cGVCBAoCX2JCBgoEX2JfYkIGCgRf",
            "Yl90QgQKAl9kQgQKAl9oQgYKBF9yXzFCBgoEX3JfMkIGCgRfcl9pQgYKBF9y",
            "X29CBAoCX3RCBgoEX3RfYkIGCgRfdF9mQgYKBF90X2hCBgoEX3Rfd0IICgZf",
            "cl8xX2JCCAoGX3JfMV90QggKBl90X2ZfYkIICgZfdF9mX3RCBgoEX2JfaUII",
            "CgZfcl8yX2hCCAoGX3JfMl9iYgZwcm90bzM="));
      // The empty array declares no dependency descriptors. The outer nulls mean no file-level
      // enums or extensions. The single GeneratedClrTypeInfo describes the CrossSection message.
      // The library matches its first name array to the message's fields by position, so the
      // seventh field binds to the Width property. It matches the second array to the message's
      // oneofs by position, so the seventh oneof is named B. The Type array pairs the three nested
      // enums with the schema's nested enums in order. Reordering any of these arrays would bind
      // properties, oneofs or enums to the wrong schema elements. The trailing nulls mean the
      // message has no extensions and no nested message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Zennefen.Api.Rstab.StructureCore.CrossSection), global::Zennefen.Api.Rstab.StructureCore.CrossSection.Parser, new[]{ "Number", "Type", "ManufacturingType", "Name", "Material", "ParametrizationType", "Width", "WidthBottom", "WidthTop", "Depth", "Height", "Radius1", "Radius2", "InnerRadius", "OuterRadius", "Thickness", "ThicknessBottom", "FlangeThickness", "ThicknessHead", "WebThickness", "BottomRadius1", "TopRadius1", "BottomFlangeThickness", "TopFlangeThickness", "InnerWidth", "Radius2Height", "BottomRadius2" }, new[]{ "No", "Type", "ManufacturingType", "Name", "Material", "ParametrizationType", "B", "BB", "BT", "D", "H", "R1", "R2", "RI", "RO", "T", "TB", "TF", "TH", "TW", "R1B", "R1T", "TFB", "TFT", "BI", "R2H", "R2B" }, new[]{ typeof(global::Zennefen.Api.Rstab.StructureCore.CrossSection.Types.Type), typeof(global::Zennefen.Api.Rstab.StructureCore.CrossSection.Types.ManufacturingType), typeof(global::Zennefen.Api.Rstab.StructureCore.CrossSection.Types.ParametrizationType) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
