// NetHozlapTasks: the office server's console start of the batch tasks; the first argument picks the task
//   NetHozlapTasks EVENTS [inDir bufferDir archiveDir] [entityType…]   event files into the local DB (empty folders: work folders)
//   NetHozlapTasks REQUESTS <outDir>                                    request files of the pending motions and open cases
//   NetHozlapTasks RESPONSES <responseDir> <archiveDir>                 motion and open-case response files into their queues
//   NetHozlapTasks TABLES                                               the rt_/dt_ system tables from the system-table service
//   NetHozlapTasks SUBMIT <requestFile>                                 a prepared motion or open-case file to the web service
using System;
using System.IO;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.Task;
using NetHozlapCommon.UImotion;
using NetHozlapCommon.WebApi;

namespace NetHozlapTasks
{
    static class Program
    {
        static int Main(string[] args)
        {
            string opt = args.Length > 0 ? args[0].ToUpperInvariant() : "";
            string Arg(int i) => args.Length > i ? args[i] : "";
            if (!(opt == "EVENTS" || opt == "TABLES" || (opt == "REQUESTS" || opt == "SUBMIT") && args.Length == 2 || opt == "RESPONSES" && args.Length == 3))
            {
                Console.Error.WriteLine("usage: NetHozlapTasks EVENTS [inDir bufferDir archiveDir] [entityType…] | REQUESTS <outDir> | RESPONSES <responseDir> <archiveDir> | TABLES | SUBMIT <requestFile>");
                return 1;
            }
            LocalRepository.AssertDBTables();
            switch (opt)
            {
                case "EVENTS":
                    EventTasks.ReadFiles(Arg(1), Arg(2), Arg(3), args.Skip(4).ToList());
                    return 0;
                case "REQUESTS":
                    MotionTasks.CreateRequestFiles(args[1]).ForEach(Console.WriteLine);
                    Console.WriteLine(OpenCaseTasks.CreateRequestFile(args[1]));
                    return 0;
                case "RESPONSES":
                    new MotionResponseTask().ReadNewResponseFiles(args[1], args[2]);
                    new OpenCaseResponseTask().ReadNewResponseFiles(args[1], args[2]);
                    return 0;
                case "TABLES":
                    TableTasks.UpdateAllTables();
                    return 0;
                default: // SUBMIT
                    // the motion wizard's user: the host's current user (an open case takes its lawyer's user itself)
                    using (var rep = new TelveraRepository())
                        wsRepositoryOpenMotion.CurrentUserId = rep.GetLegalUserID();
                    bool sent = new RequestNoUI().SubmitRequestCaseOrMotions(new FileInfo(args[1]));
                    Console.WriteLine("submitted={0}", sent);
                    return sent ? 0 : 3;
            }
        }
    }
}
