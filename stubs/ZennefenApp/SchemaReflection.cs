// Stand-in for the Zennefen application's gRPC server reflection (grpc.reflection v1 and v1alpha,
// ServerReflectionInfo): answers which schema file defines a symbol or has a name, sending the
// file with all the files it imports, from the descriptors of the product it serves.
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Grpc.Core;
using PrideZa.ZensaRel.Reflection;

namespace ZennefenApp;

public sealed class SchemaReflection
{
    private readonly Dictionary<string, FileDescriptor> _bySymbol = new(StringComparer.Ordinal);
    private readonly Dictionary<string, FileDescriptor> _byName = new(StringComparer.Ordinal);

    public SchemaReflection(IEnumerable<FileDescriptor> files)
    {
        foreach (var file in files)
        {
            Index(file);
        }
    }

    /// <summary>One answer per request, echoing it; a symbol or file it doesn't know gets NotFound.</summary>
    public ServerReflectionResponse Answer(ServerReflectionRequest request)
    {
        var response = new ServerReflectionResponse { ValidHost = request.Host, OriginalRequest = request };
        var (file, asked) = request.MessageRequestCase switch
        {
            ServerReflectionRequest.MessageRequestOneofCase.FileContainingSymbol =>
                (_bySymbol.GetValueOrDefault(request.FileContainingSymbol), request.FileContainingSymbol),
            ServerReflectionRequest.MessageRequestOneofCase.FileByFilename =>
                (_byName.GetValueOrDefault(request.FileByFilename), request.FileByFilename),
            _ => (null, null),
        };
        if (asked is null)
        {
            // The gRPC reflection protocol also defines list_services, file_containing_extension
            // and all_extension_numbers_of_type, which the public reflection services answer; this
            // stub answers each of them with Unimplemented.
            response.ErrorResponse = new ErrorResponse { ErrorCode = (int)StatusCode.Unimplemented, ErrorMessage = "Only file_containing_symbol and file_by_filename are answered." };
        }
        else if (file is null)
        {
            response.ErrorResponse = new ErrorResponse { ErrorCode = (int)StatusCode.NotFound, ErrorMessage = $"'{asked}' is not known." };
        }
        else
        {
            response.FileDescriptorResponse = new FileDescriptorResponse();
            var sent = new HashSet<string>();
            void Add(FileDescriptor f)
            {
                if (sent.Add(f.Name))
                {
                    response.FileDescriptorResponse.FileDescriptorProto.Add(f.SerializedData);
                    foreach (var d in f.Dependencies)
                    {
                        Add(d);
                    }
                }
            }

            Add(file);
        }

        return response;
    }

    private void Index(FileDescriptor file)
    {
        if (!_byName.TryAdd(file.Name, file))
        {
            return;
        }

        foreach (var service in file.Services)
        {
            _bySymbol[service.FullName] = file;
            foreach (var method in service.Methods)
            {
                _bySymbol[method.FullName] = file;
            }
        }

        foreach (var e in file.EnumTypes)
        {
            _bySymbol[e.FullName] = file;
        }

        foreach (var message in file.MessageTypes)
        {
            IndexMessage(message, file);
        }

        foreach (var dependency in file.Dependencies)
        {
            Index(dependency);
        }
    }

    private void IndexMessage(MessageDescriptor message, FileDescriptor file)
    {
        _bySymbol[message.FullName] = file;
        foreach (var e in message.EnumTypes)
        {
            _bySymbol[e.FullName] = file;
        }

        foreach (var nested in message.NestedTypes)
        {
            IndexMessage(nested, file);
        }
    }
}
