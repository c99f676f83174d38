// Stand-in for the System.Management.Automation types that the program names. There is no PowerShell on
// this machine: the stand-in runs no script. A pipeline reports a script that is not there as PowerShell
// does, with a CommandNotFoundException, and any other script fails with the reason that nothing runs it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;

namespace System.Management.Automation
{
    public class PSObject
    {
        public PSObject(object obj) { BaseObject = obj; }
        public object BaseObject { get; }
    }

    public class DataAddedEventArgs : EventArgs
    {
        public DataAddedEventArgs(int index) { Index = index; }
        public int Index { get; }
    }

    public class PSDataCollection<T> : List<T>
    {
        public event EventHandler<DataAddedEventArgs> DataAdded;

        /// <summary>
        /// Only this Add raises DataAdded. Insert, AddRange, or an Add through an IList reference
        /// reach List's own members and raise nothing, while PowerShell's collection raises
        /// DataAdded for each item it takes in.
        /// </summary>
        public new void Add(T item)
        {
            base.Add(item);
            DataAdded?.Invoke(this, new DataAddedEventArgs(Count - 1));
        }
    }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public override string ToString() { return Exception.Message; }
    }

    public class PSDataStreams
    {
        public PSDataCollection<ErrorRecord> Error { get; } = new PSDataCollection<ErrorRecord>();
    }

    public enum PSInvocationState { NotStarted, Running, Stopping, Stopped, Completed, Failed }

    public class PSInvocationStateInfo
    {
        public PSInvocationState State { get; internal set; }
    }

    public class CommandNotFoundException : Exception
    {
        public CommandNotFoundException(string message) : base(message) { }
    }

    public class PowerShell : IDisposable
    {
        readonly List<string> scripts = new List<string>();

        public static PowerShell Create() { return new PowerShell(); }
        public PSDataStreams Streams { get; } = new PSDataStreams();
        public PSInvocationStateInfo InvocationStateInfo { get; } = new PSInvocationStateInfo();

        public PowerShell AddScript(string script)
        {
            scripts.Add(script);
            return this;
        }

        /// <summary>Runs nothing: the run fails at once and its reason is written to the error stream.</summary>
        public IAsyncResult BeginInvoke<TInput, TOutput>(PSDataCollection<TInput> input, PSDataCollection<TOutput> output)
        {
            Streams.Error.Add(new ErrorRecord(new NotSupportedException("No PowerShell is installed to run the script.")));
            InvocationStateInfo.State = PSInvocationState.Failed;
            return new CompletedResult();
        }

        public void Dispose() { }

        class CompletedResult : IAsyncResult
        {
            public object AsyncState { get { return null; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public class PathIntrinsics
    {
        internal string location = Environment.CurrentDirectory;
        /// <summary>
        /// The path is stored without any check, while PowerShell's SetLocation throws when the
        /// path does not exist.
        /// </summary>
        public void SetLocation(string path) { location = path; }
    }

    public class SessionStateProxy
    {
        public PathIntrinsics Path { get; } = new PathIntrinsics();
    }

    public class Runspace : IDisposable
    {
        public SessionStateProxy SessionStateProxy { get; } = new SessionStateProxy();
        public void Open() { }
        public void Close() { }
        public void Dispose() { }
        public Pipeline CreatePipeline() { return new Pipeline(this); }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace() { return new Runspace(); }
    }

    public class Pipeline : IDisposable
    {
        readonly Runspace runspace;
        internal Pipeline(Runspace runspace) { this.runspace = runspace; }
        public List<string> Commands { get; } = new List<string>();
        public void Dispose() { }

        public Collection<PSObject> Invoke()
        {
            foreach (string command in Commands)
            {
                string path = Path.Combine(runspace.SessionStateProxy.Path.location.Replace('\\', Path.DirectorySeparatorChar), command.Replace('\\', Path.DirectorySeparatorChar));
                if (!File.Exists(path))
                    throw new CommandNotFoundException("The term '" + command + "' is not recognized as the name of a cmdlet, function, script file, or operable program. Check the spelling of the name, or if a path was included, verify that the path is correct and try again.");
                throw new NotSupportedException("No PowerShell is installed to run '" + command + "'.");
            }
            return new Collection<PSObject>();
        }
    }
}
