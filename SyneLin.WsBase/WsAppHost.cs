using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace SyneLin.WsBase
{
    /// <summary>
    /// The WPF application the WS back end runs in: a new one on a thread of its own, or the host's
    /// own application, and a pool of dispatcher threads the back end's services run their
    /// windowless WPF work on.
    /// </summary>
    public static class WsAppHost
    {
        private static readonly object sync = new object();
        private static readonly List<Dispatcher> pool = new List<Dispatcher>();

        /// <summary>The application the back end runs in; null before it is created.</summary>
        public static Application Application { get; private set; }

        /// <summary>The dispatchers of the pool (empty when the pool wasn't created).</summary>
        public static IReadOnlyList<Dispatcher> DispatcherPool
        {
            get
            {
                lock (sync)
                {
                    return pool.ToArray();
                }
            }
        }

        /// <summary>
        /// Creates a new application on a thread of its own and waits until it runs, then hosts the
        /// back end in it (with the dispatcher pool when <paramref name="createDispatcherPool"/>).
        /// </summary>
        public static void CreateNewApplication(bool createDispatcherPool)
        {
            Application app = null;
            using (var started = new ManualResetEventSlim())
            {
                var thread = new Thread(() =>
                {
                    app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
                    app.Dispatcher.BeginInvoke(new Action(started.Set));
                    app.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Name = "WsAppHost application";
                thread.Start();
                started.Wait();
            }

            Create(app, createDispatcherPool);
        }

        /// <summary>Hosts the back end in <paramref name="app"/>, with a dispatcher pool unless told otherwise.</summary>
        public static void Create(Application app, bool createDispatcherPool = true)
        {
            lock (sync)
            {
                if (Application != null)
                {
                    throw new InvalidOperationException("The WS application host has already been created.");
                }

                Application = app ?? throw new ArgumentNullException(nameof(app));
                if (createDispatcherPool)
                {
                    for (int i = 0; i < Math.Max(1, Environment.ProcessorCount); i++)
                    {
                        pool.Add(StartDispatcher(i));
                    }
                }
            }
        }

        private static Dispatcher StartDispatcher(int index)
        {
            Dispatcher dispatcher = null;
            using (var started = new ManualResetEventSlim())
            {
                var thread = new Thread(() =>
                {
                    dispatcher = Dispatcher.CurrentDispatcher;
                    started.Set();
                    Dispatcher.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Name = $"WsAppHost dispatcher {index}";
                thread.Start();
                started.Wait();
            }

            return dispatcher;
        }
    }
}
