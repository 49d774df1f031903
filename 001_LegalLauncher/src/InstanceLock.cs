using System.IO;

namespace Legal.Launcher
{
    /// <summary>
    /// On Mono, a named Mutex is seen only inside one process, so the one-instance check holds a lock on the
    /// file &lt;temp&gt;/&lt;name&gt;.lock instead (a file lock is seen by every process).
    /// </summary>
    internal sealed class InstanceLock
    {
        private readonly FileStream file;

        public InstanceLock(string name, out bool createdNew)
        {
            file = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                file.Lock(0, 1);
                createdNew = true;
            }
            catch (IOException)
            {
                file.Dispose();
                createdNew = false;
            }
        }
    }
}
