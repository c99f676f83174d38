using System;
using System.Threading;
using System.Management.Automation;

namespace PriroZa.COM
{
    /// <summary>
    /// Runs a fixed script on a separate PowerShell pipeline and polls every second until it
    /// finishes, printing the state and its output to the console.
    /// </summary>
    internal class PowerShellExecutor
    {
        public void ExecuteAsynchronously()
        {
            // The using block disposes the PowerShell instance only after the loop sees the run
            // complete. Disposing it earlier would end the pipeline while it is still running.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                // this script has a sleep in it to simulate a long running script
                PowerShellInstance.AddScript("$s1 = 'test1'; $s2 = 'test2'; $s1; write-error 'some error';start-sleep -s 7; $s2");

                // prepare a new collection to store output stream objects
                PSDataCollection<PSObject> outputCollection = new PSDataCollection<PSObject>();
                outputCollection.DataAdded += outputCollection_DataAdded;

                // the streams (Error, Debug, Progress, etc) are available on the PowerShell instance.
                // we can review them during or after execution.
                // we can also be notified when a new item is written to the stream (like this):
                PowerShellInstance.Streams.Error.DataAdded += Error_DataAdded;

                // begin invoke execution on the pipeline
                // use this overload to specify an output stream buffer
                IAsyncResult result = PowerShellInstance.BeginInvoke<PSObject, PSObject>(null, outputCollection);

                // do something else until execution has completed.
                // this could be sleep/wait, or perhaps some other work
                while (result.IsCompleted == false)
                {
                    Console.WriteLine("Waiting for pipeline to finish...");
                    Thread.Sleep(1000);
                }                

                Console.WriteLine("Execution has stopped. The pipeline state: " + PowerShellInstance.InvocationStateInfo.State);
                                
                foreach (PSObject outputItem in outputCollection)
                {
                    Console.WriteLine(outputItem.BaseObject.ToString());
                }
            }            
        }

        void outputCollection_DataAdded(object sender, DataAddedEventArgs e)
        {
        }

        void Error_DataAdded(object sender, DataAddedEventArgs e)
        {
        }
    }
}
