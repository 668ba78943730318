// Stand-in for the main application (Checkbot) a BIM link starts when it runs. It is started as
//
//   IdeaCheckbot.exe -project <folder> -bimLink 127.0.0.1:<port>
//
// connects to the link's service, watches the link's progress, imports the model once as a user's
// "import" would, keeps it in <folder>/model.xml with the progress in <folder>/progress.log, and ends.
// Settings: IDEACHECKBOT_REQUEST, what to import (a RequestedItemsType name, InsertedSelected by
// default: the user's selection), and IDEACHECKBOT_COUNTRY, the design code (a CountryCode name,
// ECEN by default).
using Grpc.Core;
using Grpc.Net.Client;
using PrideZa.BimApiLink.Hosting.Protocol;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using Empty = PrideZa.BimApiLink.Hosting.Protocol.Empty;

string project = null, address = null;
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "-project": project = args[i + 1]; break;
        case "-bimLink": address = args[i + 1]; break;
    }
}

if (project is null || address is null || !address.StartsWith("127.0.0.1:", StringComparison.Ordinal))
{
    Console.Error.WriteLine("Usage: IdeaCheckbot -project <folder> -bimLink 127.0.0.1:<port>");
    return 2;
}

var requested = Enum.Parse<RequestedItemsType>(Environment.GetEnvironmentVariable("IDEACHECKBOT_REQUEST") ?? nameof(RequestedItemsType.InsertedSelected));
var country = Enum.Parse<CountryCode>(Environment.GetEnvironmentVariable("IDEACHECKBOT_COUNTRY") ?? nameof(CountryCode.ECEN));
Directory.CreateDirectory(project);

using var channel = GrpcChannel.ForAddress("http://" + address);
var link = new BimLinkService.BimLinkServiceClient(channel);
using var watch = link.WatchProgress(new Empty());
var progress = Task.Run(async () =>
{
    await using var log = new StreamWriter(Path.Combine(project, "progress.log"));
    try
    {
        await foreach (var report in watch.ResponseStream.ReadAllAsync())
        {
            await log.WriteLineAsync($"{report.Kind} {report.Stage}/{report.StageMax} {report.Percentage:0.##} {report.Text}");
            if (report.Kind == ProgressEvent.Types.Kind.Question)
            {
                // The stand-in has no user to ask: the first button is chosen.
                await link.AnswerAsync(new AnswerRequest { QuestionId = report.QuestionId, Button = 0 });
            }
        }
    }
    catch (RpcException e) when (e.StatusCode == StatusCode.Cancelled)
    {
    }
});

string application = link.GetApplicationName(new Empty()).Value;
string xml = link.GetActiveSelectionModel(new ActiveSelectionRequest { CountryCode = (int)country, RequestedType = (int)requested }).Value;
File.WriteAllText(Path.Combine(project, "model.xml"), xml);

ModelBIM model = ApplicationBIMAsync.ReadModel(xml);
Console.WriteLine(model is null
    ? $"{application} answered no model"
    : $"{application}: {model.Items.Count} items, {model.Model.Member1D.Count} members, {model.Model.LoadCase.Count} load cases, results of {model.Results?.ResultOnMembers.Sum(r => r.Members.Count) ?? 0} members");

watch.Dispose();
await progress;
return 0;
