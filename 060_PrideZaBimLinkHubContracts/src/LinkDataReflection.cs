#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrideZa.BimLinkHub.Contracts {

  /// <summary>Holder for reflection information generated from link_data.proto</summary>
  public static class LinkDataReflection {

    #region Descriptor
    /// <summary>File descriptor for link_data.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property forces the static constructor to finish first, so callers see the
      // fully built descriptor. If construction threw, every access raises
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the static constructor and read only through Descriptor, so after type
    /// initialization it holds one descriptor instance shared by the whole process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, under its own lock, before any static member of the class is
    /// used. Reading HubCommonReflection.Descriptor and PhysicalModelReflection.Descriptor below
    /// runs those classes' own initializers first, so the imported files are built before this one
    /// links against them. Any exception thrown here leaves the whole class unusable for the rest
    /// of the process.
    /// </summary>
    static LinkDataReflection() {
      // The chunks are joined without separators into one base64 text and decoded to the
      // serialized descriptor bytes. Chunk boundaries carry no meaning, but changing any character
      // changes the schema the runtime sees. Text whose length or alphabet is invalid makes
      // Convert.FromBase64String throw FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9saW5rX2RhdGEucHJvdG8SEmlkZWFzdGF0aWNhLmh1Yi52MRoQaHViX2Nv",
            "bW1vbi5wcm90bxoUcGh5c2ljYWxfbW9kZWwucHJvdG8i1QEKE0dldFBoeXNp",
            "Y2FsTW9kZWxSZXESRAoQYWN0aXZlX3NlbGVjdGlvbhgBIAEoCzIoLmlkZWFz",
            "dGF0aWNhLmh1Yi52MS5BY3RpdmVTZWxlY3Rpb25TY29wZUgAEjgKCm5hdGl2",
            "ZV9pZHMYAiABKAsyIi5pZGVhc3RhdGljYS5odWIudjEuTmF0aXZlSWRzU2Nv",
            "cGVIABI1Cgxjb3VudHJ5X2NvZGUYAyABKA4yHy5pZGVhc3RhdGljYS5odWIu",
            "djEuQ291bnRyeUNvZGVCBwoFc2NvcGUiFgoUQWN0aXZlU2VsZWN0aW9uU2Nv",
            "cGUiPgoOTmF0aXZlSWRzU2NvcGUSLAoFaXRlbXMYASADKAsyHS5pZGVhc3Rh",
            "dGljYS5odWIudjEuTmF0aXZlUmVmIowGCgxQaHlzaWNhbEl0ZW0SLAoGbWVt",
            "YmVyGAEgASgLMhouaWRlYXN0YXRpY2EuaHViLnYxLk1lbWJlckgAEjkKDWNy",
            "b3NzX3NlY3Rpb24YAiABKAsyIC5pZGVhc3RhdGljYS5odWIudjEuQ3Jvc3NT",
            "ZWN0aW9uSAASMAoIbWF0ZXJpYWwYAyABKAsyHC5pZGVhc3RhdGljYS5odWIu",
            "djEuTWF0ZXJpYWxIABI5Cg1ib2x0X2Fzc2VtYmx5GAQgASgLMiAuaWRlYXN0",
            "YXRpY2EuaHViLnYxLkJvbHRBc3NlbWJseUgAEiYKA3BpbhgFIAEoCzIXLmlk",
            "ZWFzdGF0aWNhLmh1Yi52MS5QaW5IABIqCgVwbGF0ZRgGIAEoCzIZLmlkZWFz",
            "dGF0aWNhLmh1Yi52MS5QbGF0ZUgAEjcKDGZvbGRlZF9wbGF0ZRgHIAEoCzIf",
            "LmlkZWFzdGF0aWNhLmh1Yi52MS5Gb2xkZWRQbGF0ZUgAEigKBHdlbGQYCCAB",
            "KAsyGC5pZGVhc3RhdGljYS5odWIudjEuV2VsZEgAEjEKCWJvbHRfZ3JpZBgJ",
            "IAEoCzIcLmlkZWFzdGF0aWNhLmh1Yi52MS5Cb2x0R3JpZEgAEjUKC2FuY2hv",
            "cl9ncmlkGAogASgLMh4uaWRlYXN0YXRpY2EuaHViLnYxLkFuY2hvckdyaWRI",
            "ABIvCghwaW5fZ3JpZBgLIAEoCzIbLmlkZWFzdGF0aWNhLmh1Yi52MS5QaW5H",
            "cmlkSAASJgoDY3V0GAwgASgLMhcuaWRlYXN0YXRpY2EuaHViLnYxLkN1dEgA",
            "EjUKC3NvbGlkX2Jsb2NrGA0gASgLMh4uaWRlYXN0YXRpY2EuaHViLnYxLlNv",
            "bGlkQmxvY2tIABI3Cgxza2lwcGVkX2l0ZW0YZCABKAsyHy5pZGVhc3RhdGlj",
            "YS5odWIudjEuU2tpcHBlZEl0ZW1IABIxCglzY29wZV9lbmQYZSABKAsyHC5p",
            "ZGVhc3RhdGljYS5odWIudjEuU2NvcGVFbmRIAEIJCgdjb250ZW50IjoKCFNj",
            "b3BlRW5kEi4KB21pc3NpbmcYASADKAsyHS5pZGVhc3RhdGljYS5odWIudjEu",
            "TmF0aXZlUmVmIkoKCUxpbmtFcnJvchIvCgRjb2RlGAEgASgOMiEuaWRlYXN0",
            "YXRpY2EuaHViLnYxLkxpbmtFcnJvckNvZGUSDAoEYXJncxgCIAMoCSK+AQoL",
            "R2V0TW9kZWxSZXESNQoMY291bnRyeV9jb2RlGAEgASgOMh8uaWRlYXN0YXRp",
            "Y2EuaHViLnYxLkNvdW50cnlDb2RlEj8KD3JlcXVlc3RlZF9pdGVtcxgCIAEo",
            "DjImLmlkZWFzdGF0aWNhLmh1Yi52MS5SZXF1ZXN0ZWRJdGVtc1R5cGUSNwoH",
            "b3B0aW9ucxgDIAEoCzImLmlkZWFzdGF0aWNhLmh1Yi52MS5Nb2RlbEV4cG9y",
            "dE9wdGlvbnMi6wEKDEdldE1vZGVsUmVzcBIxCgZwYWNrZXQYASABKAsyHy5p",
            "ZGVhc3RhdGljYS5odWIudjEuTW9kZWxQYWNrZXRIABIrCgZpZF9tYXAYAiAB",
            "KAsyGS5pZGVhc3RhdGljYS5odWIudjEuSWRNYXBIABI3Cghwcm9ncmVzcxgE",
            "IAEoCzIjLmlkZWFzdGF0aWNhLmh1Yi52MS5Qcm9ncmVzc01lc3NhZ2VIABI3",
            "Cgxza2lwcGVkX2l0ZW0YBSABKAsyHy5pZGVhc3RhdGljYS5odWIudjEuU2tp",
            "cHBlZEl0ZW1IAEIJCgdjb250ZW50Iq8BCgtTa2lwcGVkSXRlbRIxCgRraW5k",
            "GAEgASgOMiMuaWRlYXN0YXRpY2EuaHViLnYxLlNraXBwZWRJdGVtS2luZBIR",
            "Cglzb3VyY2VfaWQYAiABKAkSDgoGaW9tX2lkGAMgASgFEgwKBG5hbWUYBCAB",
            "KAkSLgoGcmVhc29uGAUgASgOMh4uaWRlYXN0YXRpY2EuaHViLnYxLlNraXBS",
            "ZWFzb24SDAoEYXJncxgGIAMoCSKjAQoPUHJvZ3Jlc3NNZXNzYWdlEhAKCHNl",
            "dmVyaXR5GAEgASgFEhUKDWxvY2FsaXNlZF9rZXkYAiABKAkSDAoEYXJncxgD",
            "IAMoCRIMCgR0ZXh0GAQgASgJEg0KBXN0YWdlGAUgASgFEhEKCXN0YWdlX21h",
            "eBgGIAEoBRISCgpwZXJjZW50YWdlGAcgASgBEhUKDWluZGV0ZXJtaW5hdGUY",
            "CCABKAgivAEKF0dldE1vZGVsRm9yU2VsZWN0aW9uUmVxEjUKDGNvdW50cnlf",
            "Y29kZRgBIAEoDjIfLmlkZWFzdGF0aWNhLmh1Yi52MS5Db3VudHJ5Q29kZRIx",
            "CgZncm91cHMYAiADKAsyIS5pZGVhc3RhdGljYS5odWIudjEuQmltSXRlbXNH",
            "cm91cBI3CgdvcHRpb25zGAMgASgLMiYuaWRlYXN0YXRpY2EuaHViLnYxLk1v",
            "ZGVsRXhwb3J0T3B0aW9ucyJ/Cg1CaW1JdGVtc0dyb3VwEgoKAmlkGAEgASgF",
            "EjQKBHR5cGUYAiABKA4yJi5pZGVhc3RhdGljYS5odWIudjEuUmVxdWVzdGVk",
            "SXRlbXNUeXBlEiwKBWl0ZW1zGAMgAygLMh0uaWRlYXN0YXRpY2EuaHViLnYx",
            "LkJpbUl0ZW1JZCJ8CgVJZE1hcBISCgpzb3VyY2VfYXBwGAEgASgJEhkKEXNv",
            "dXJjZV9wcm9qZWN0X2lkGAIgASgJEhMKC25leHRfaW9tX2lkGAMgASgFEi8K",
            "B2VudHJpZXMYBCADKAsyHi5pZGVhc3RhdGljYS5odWIudjEuSWRNYXBFbnRy",
            "eSI1CgpJZE1hcEVudHJ5Eg4KBmlvbV9pZBgBIAEoBRIXCg9zb3VyY2VfaWRf",
            "dG9rZW4YAiABKAkiEgoQUmVzdG9yZUlkTWFwUmVzcCJHChVHZXRNZW1iZXIx",
            "RFJlc3VsdHNSZXESLgoHbWVtYmVycxgBIAMoCzIdLmlkZWFzdGF0aWNhLmh1",
            "Yi52MS5CaW1JdGVtSWQiJgoWR2V0TWVtYmVyMURSZXN1bHRzUmVzcBIMCgRk",
            "YXRhGAEgASgMImQKE01lbWJlcjFEUmVzdWx0c0l0ZW0SEQoJbWVtYmVyX2lk",
            "GAEgASgFEjoKCGVsZW1lbnRzGAIgAygLMiguaWRlYXN0YXRpY2EuaHViLnYx",
            "LkVsZW1lbnQxRFJlc3VsdHNJdGVtIskBChRFbGVtZW50MURSZXN1bHRzSXRl",
            "bRISCgplbGVtZW50X2lkGAEgASgFEjAKCGxvYWRpbmdzGAIgAygLMh4uaWRl",
            "YXN0YXRpY2EuaHViLnYxLkxvYWRpbmdSZWYSFQoNc2VjdGlvbl9jb3VudBgD",
            "IAEoBRIeChZ2YWx1ZV9jb3VudF9pbl9zZWN0aW9uGAQgASgFEiAKFHBvc2l0",
            "aW9uc19vbl9lbGVtZW50GAUgAygBQgIQARISCgZ2YWx1ZXMYBiADKAJCAhAB",
            "IkcKCkxvYWRpbmdSZWYSLQoEdHlwZRgBIAEoDjIfLmlkZWFzdGF0aWNhLmh1",
            "Yi52MS5Mb2FkaW5nVHlwZRIKCgJpZBgCIAEoBSIXChVHZXRBY3RpdmVTZWxl",
            "Y3Rpb25SZXEiRgoWR2V0QWN0aXZlU2VsZWN0aW9uUmVzcBIsCgVpdGVtcxgB",
            "IAMoCzIdLmlkZWFzdGF0aWNhLmh1Yi52MS5CaW1JdGVtSWQiOQoJU2VsZWN0",
            "UmVxEiwKBWl0ZW1zGAEgAygLMh0uaWRlYXN0YXRpY2EuaHViLnYxLkJpbUl0",
            "ZW1JZCIMCgpTZWxlY3RSZXNwIkYKCUJpbUl0ZW1JZBIKCgJpZBgBIAEoBRIt",
            "CgR0eXBlGAIgASgOMh8uaWRlYXN0YXRpY2EuaHViLnYxLkJpbUl0ZW1UeXBl",
            "KqEBCg1MaW5rRXJyb3JDb2RlEh8KG0xJTktfRVJST1JfQ09ERV9VTlNQRUNJ",
            "RklFRBAAEiMKH0xJTktfRVJST1JfQ09ERV9QUk9KRUNUX0NIQU5HRUQQARIi",
            "Ch5MSU5LX0VSUk9SX0NPREVfRFJBV0lOR19DTE9TRUQQAhImCiJMSU5LX0VS",
            "Uk9SX0NPREVfRFJBV0lOR19OT1RfQUNUSVZFEAMqUgoPU2tpcHBlZEl0ZW1L",
            "aW5kEiEKHVNLSVBQRURfSVRFTV9LSU5EX1VOU1BFQ0lGSUVEEAASHAoYU0tJ",
            "UFBFRF9JVEVNX0tJTkRfTUVNQkVSEAEqbQoKU2tpcFJlYXNvbhIbChdTS0lQ",
            "X1JFQVNPTl9VTlNQRUNJRklFRBAAEiAKHFNLSVBfUkVBU09OX0NPSU5DSURF",
            "TlRfTk9ERVMQARIgChxTS0lQX1JFQVNPTl9OT19DUk9TU19TRUNUSU9OEAIq",
            "ZgoLTG9hZGluZ1R5cGUSGgoWTE9BRElOR19UWVBFX0xPQURfQ0FTRRAAEhwK",
            "GExPQURJTkdfVFlQRV9DT01CSU5BVElPThABEh0KGUxPQURJTkdfVFlQRV9S",
            "RVNVTFRfQ0xBU1MQAio+CgtCaW1JdGVtVHlwZRIZChVCSU1fSVRFTV9UWVBF",
            "X1VOS05PV04QABIKCgZNRU1CRVIQARIICgROT0RFEAIykwYKD0xpbmtEYXRh",
            "U2VydmljZRJPCghHZXRNb2RlbBIfLmlkZWFzdGF0aWNhLmh1Yi52MS5HZXRN",
            "b2RlbFJlcRogLmlkZWFzdGF0aWNhLmh1Yi52MS5HZXRNb2RlbFJlc3AwARJn",
            "ChRHZXRNb2RlbEZvclNlbGVjdGlvbhIrLmlkZWFzdGF0aWNhLmh1Yi52MS5H",
            "ZXRNb2RlbEZvclNlbGVjdGlvblJlcRogLmlkZWFzdGF0aWNhLmh1Yi52MS5H",
            "ZXRNb2RlbFJlc3AwARJPCgxSZXN0b3JlSWRNYXASGS5pZGVhc3RhdGljYS5o",
            "dWIudjEuSWRNYXAaJC5pZGVhc3RhdGljYS5odWIudjEuUmVzdG9yZUlkTWFw",
            "UmVzcBJtChJHZXRNZW1iZXIxRFJlc3VsdHMSKS5pZGVhc3RhdGljYS5odWIu",
            "djEuR2V0TWVtYmVyMURSZXN1bHRzUmVxGiouaWRlYXN0YXRpY2EuaHViLnYx",
            "LkdldE1lbWJlcjFEUmVzdWx0c1Jlc3AwARJvChdHZXRNZW1iZXIxRFJlc3Vs",
            "dHNUeXBlZBIpLmlkZWFzdGF0aWNhLmh1Yi52MS5HZXRNZW1iZXIxRFJlc3Vs",
            "dHNSZXEaJy5pZGVhc3RhdGljYS5odWIudjEuTWVtYmVyMURSZXN1bHRzSXRl",
            "bTABEmsKEkdldEFjdGl2ZVNlbGVjdGlvbhIpLmlkZWFzdGF0aWNhLmh1Yi52",
            "MS5HZXRBY3RpdmVTZWxlY3Rpb25SZXEaKi5pZGVhc3RhdGljYS5odWIudjEu",
            "R2V0QWN0aXZlU2VsZWN0aW9uUmVzcBJHCgZTZWxlY3QSHS5pZGVhc3RhdGlj",
            "YS5odWIudjEuU2VsZWN0UmVxGh4uaWRlYXN0YXRpY2EuaHViLnYxLlNlbGVj",
            "dFJlc3ASXwoQR2V0UGh5c2ljYWxNb2RlbBInLmlkZWFzdGF0aWNhLmh1Yi52",
            "MS5HZXRQaHlzaWNhbE1vZGVsUmVxGiAuaWRlYXN0YXRpY2EuaHViLnYxLlBo",
            "eXNpY2FsSXRlbTABQiOqAiBJZGVhU3RhdGlDYS5CaW1MaW5rSHViLkNvbnRy",
            "YWN0c2IGcHJvdG8z"));
      // FromGeneratedCode parses the bytes and resolves the type names the schema imports against
      // the dependency array, so that array must cover every imported file. The
      // GeneratedClrTypeInfo table is paired with the schema by position: first five enum types,
      // then one entry per top-level message in declaration order. Each entry gives the message's
      // CLR type, its Parser, its field property names and its oneof names. For example,
      // PhysicalItem binds fifteen properties, from Member to ScopeEnd, plus the oneof Content.
      // Entries with a null name list, such as SelectResp, bind no field accessors.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::PrideZa.BimLinkHub.Contracts.HubCommonReflection.Descriptor, global::PrideZa.BimLinkHub.Contracts.PhysicalModelReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::PrideZa.BimLinkHub.Contracts.LinkErrorCode), typeof(global::PrideZa.BimLinkHub.Contracts.SkippedItemKind), typeof(global::PrideZa.BimLinkHub.Contracts.SkipReason), typeof(global::PrideZa.BimLinkHub.Contracts.LoadingType), typeof(global::PrideZa.BimLinkHub.Contracts.BimItemType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetPhysicalModelReq), global::PrideZa.BimLinkHub.Contracts.GetPhysicalModelReq.Parser, new[]{ "ActiveSelection", "NativeIds", "CountryCode" }, new[]{ "Scope" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.ActiveSelectionScope), global::PrideZa.BimLinkHub.Contracts.ActiveSelectionScope.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.NativeIdsScope), global::PrideZa.BimLinkHub.Contracts.NativeIdsScope.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.PhysicalItem), global::PrideZa.BimLinkHub.Contracts.PhysicalItem.Parser, new[]{ "Member", "CrossSection", "Material", "BoltAssembly", "Pin", "Plate", "FoldedPlate", "Weld", "BoltGrid", "AnchorGrid", "PinGrid", "Cut", "SolidBlock", "SkippedItem", "ScopeEnd" }, new[]{ "Content" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.ScopeEnd), global::PrideZa.BimLinkHub.Contracts.ScopeEnd.Parser, new[]{ "Missing" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.LinkError), global::PrideZa.BimLinkHub.Contracts.LinkError.Parser, new[]{ "Code", "Args" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetModelReq), global::PrideZa.BimLinkHub.Contracts.GetModelReq.Parser, new[]{ "CountryCode", "RequestedItems", "Options" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetModelResp), global::PrideZa.BimLinkHub.Contracts.GetModelResp.Parser, new[]{ "Packet", "IdMap", "Progress", "SkippedItem" }, new[]{ "Content" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.SkippedItem), global::PrideZa.BimLinkHub.Contracts.SkippedItem.Parser, new[]{ "Kind", "SourceId", "IomId", "Name", "Reason", "Args" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.ProgressMessage), global::PrideZa.BimLinkHub.Contracts.ProgressMessage.Parser, new[]{ "Severity", "LocalisedKey", "Args", "Text", "Stage", "StageMax", "Percentage", "Indeterminate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetModelForSelectionReq), global::PrideZa.BimLinkHub.Contracts.GetModelForSelectionReq.Parser, new[]{ "CountryCode", "Groups", "Options" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.BimItemsGroup), global::PrideZa.BimLinkHub.Contracts.BimItemsGroup.Parser, new[]{ "Id", "Type", "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.IdMap), global::PrideZa.BimLinkHub.Contracts.IdMap.Parser, new[]{ "SourceApp", "SourceProjectId", "NextIomId", "Entries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.IdMapEntry), global::PrideZa.BimLinkHub.Contracts.IdMapEntry.Parser, new[]{ "IomId", "SourceIdToken" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.RestoreIdMapResp), global::PrideZa.BimLinkHub.Contracts.RestoreIdMapResp.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetMember1DResultsReq), global::PrideZa.BimLinkHub.Contracts.GetMember1DResultsReq.Parser, new[]{ "Members" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetMember1DResultsResp), global::PrideZa.BimLinkHub.Contracts.GetMember1DResultsResp.Parser, new[]{ "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.Member1DResultsItem), global::PrideZa.BimLinkHub.Contracts.Member1DResultsItem.Parser, new[]{ "MemberId", "Elements" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.Element1DResultsItem), global::PrideZa.BimLinkHub.Contracts.Element1DResultsItem.Parser, new[]{ "ElementId", "Loadings", "SectionCount", "ValueCountInSection", "PositionsOnElement", "Values" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.LoadingRef), global::PrideZa.BimLinkHub.Contracts.LoadingRef.Parser, new[]{ "Type", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetActiveSelectionReq), global::PrideZa.BimLinkHub.Contracts.GetActiveSelectionReq.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.GetActiveSelectionResp), global::PrideZa.BimLinkHub.Contracts.GetActiveSelectionResp.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.SelectReq), global::PrideZa.BimLinkHub.Contracts.SelectReq.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.SelectResp), global::PrideZa.BimLinkHub.Contracts.SelectResp.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrideZa.BimLinkHub.Contracts.BimItemId), global::PrideZa.BimLinkHub.Contracts.BimItemId.Parser, new[]{ "Id", "Type" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
