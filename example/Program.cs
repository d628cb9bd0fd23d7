using System;
using System.Threading;
using CytaTro.Server.DraroTec;
using CytaTro.Utils;

namespace Example
{
    /// <summary>
    /// Runs a command on the DraroTec server (or its stand-in) on 127.0.0.1:PORT, then a local
    /// execution, and prints the results.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);

            ManagementConnectionHelper remote = new ManagementConnectionHelper("Example.Module", null) { EndpointHost = "127.0.0.1", EndpointPort = port };
            Print("remote", Run(remote, () => remote.Execute("Echo", new SerializableDictionary<string, string> { { "greeting", "hello" }, { "count", "2" } })));

            ManagementConnectionHelper local = new ManagementConnectionHelper("Example.Module", null);
            local.ExecuteLocally += (sender, e) =>
            {
                ResponseBuilder builder = new ResponseBuilder();
                builder.AddResultTableColumn("Name", "Name", typeof(string));
                builder.AddResultTableColumn("Value", "Value", typeof(string));
                builder.AddResultTableRow("machine", Environment.MachineName);
                DraroTecResponse response = new DraroTecResponse(e.Request.RequestID);
                response.ServiceResponses.Add(new DraroTecSingleResponse(e.Request.RequestID) { ResponseData = builder.GetResponseData() });
                e.LocalExecutionResult = response.ToXml();
            };
            Print("local", Run(local, () => local.Execute("Inventory", executeLocally: true)));
        }

        private static DraroTecEventArgs Run(ManagementConnectionHelper helper, Action call)
        {
            DraroTecEventArgs answer = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            helper.ResponseRetrieved += (sender, e) => { answer = e; done.Set(); };
            call();
            done.Wait(TimeSpan.FromSeconds(30));
            return answer;
        }

        private static void Print(string title, DraroTecEventArgs answer)
        {
            Console.WriteLine(title + ": " + answer.Response.ResponseState + " " + answer.Response.ResponseErrorText + " server version " + answer.Response.ServerVersion);
            RUDataTable rows = SharedUtils.GetMergedResultRUDataTables(answer.Response);
            if (rows == null)
            {
                return;
            }
            foreach (RUDataRow row in rows.Rows)
            {
                Console.WriteLine("  " + row["Name"] + " = " + row["Value"]);
            }
        }
    }
}
