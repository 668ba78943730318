// Stand-in for the running ETABS program: opens the model file it is given and enters itself in the
// running object table under the ETABS ProgID, where the API's Helper finds it, until it is stopped.
//
//   dotnet CSiAPIv1.dll --model <model file>
using System.Runtime.InteropServices;

namespace CSiAPIv1.Host
{
    internal static class Program
    {
        public const string ProgId = "CSI.ETABS.API.ETABSObject";

        private static int Main(string[] args)
        {
            string modelFile = args.Length == 2 && args[0] == "--model" ? args[1] : null;
            if (modelFile is null)
            {
                Console.Error.WriteLine("Usage: CSiAPIv1 --model <model file>");
                return 2;
            }

            // Opened here first, so a model that cannot be read fails the start, not the links.
            EtabsModel model = EtabsModel.Read(modelFile);
            using var stopped = new ManualResetEventSlim();
            using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
            using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
            string entry = RunningObjectTable.Enter(ProgId, Environment.ProcessId, model.File);
            Console.WriteLine($"ETABS stand-in running '{model.File}' as process {Environment.ProcessId}");
            stopped.Wait();
            File.Delete(entry);
            return 0;

            void Stop(PosixSignalContext context)
            {
                context.Cancel = true;
                stopped.Set();
            }
        }
    }
}
