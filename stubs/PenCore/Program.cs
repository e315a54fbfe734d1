// Stand-in for the pen maker's QuanoRex core program, which can't be had here. It hosts the
// plug-in service ICPenPluginService (the program's own contract files, linked) at the address in
// PenCore.exe.config, keeps one connected client, and its console is the pen: typed commands
// send the callbacks a real pen would cause, and what clients send is printed.
using System;
using System.Configuration;
using System.Globalization;
using System.ServiceModel;
using QuanoRex.PluginService;

namespace PenCore
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class PenCoreService : ICPenPluginService
    {
        private readonly object sync = new object();
        private ICPenPluginServiceCallback client;
        private string clientSession;
        private QuanoRexClient profile;
        // The client's KeepAlive calls (every few seconds) keep its place.
        private static readonly TimeSpan ClientTimeout = TimeSpan.FromSeconds(10);
        private DateTime lastHeard;
        internal bool PenConnected = bool.Parse(ConfigurationManager.AppSettings["PenConnected"]);

        public bool Connect(out QuanoRexConnectionStatus status, string clientName)
        {
            lock (sync)
            {
                // A client not heard from for a while has gone without Disconnect: its place is free.
                if (client != null && DateTime.Now - lastHeard > ClientTimeout)
                {
                    client = null;
                }
                if (client != null)
                {
                    Console.WriteLine("Connect refused, another client is connected: " + clientName);
                    status = QuanoRexConnectionStatus.HAS_CLIENT_CONNECTION;
                    return false;
                }
                client = OperationContext.Current.GetCallbackChannel<ICPenPluginServiceCallback>();
                clientSession = OperationContext.Current.SessionId;
                lastHeard = DateTime.Now;
                Console.WriteLine("Connect: " + clientName);
                status = QuanoRexConnectionStatus.CONNECTION_OK;
                return true;
            }
        }

        public void Disconnect(string clientName)
        {
            lock (sync)
            {
                Console.WriteLine("Disconnect: " + clientName);
                if (OperationContext.Current.SessionId == clientSession)
                {
                    client = null;
                }
            }
        }

        public void TextFromClient(string clientName, string text)
        {
            Console.WriteLine("TextFromClient " + clientName + ": " + text);
        }

        public bool KeepAlive()
        {
            if (OperationContext.Current.SessionId == clientSession)
            {
                lastHeard = DateTime.Now;
            }
            return true;
        }

        public bool UpdateClientProfile(QuanoRexClient client)
        {
            profile = client;
            Console.Write("Profile of " + client.Name + " (" + client.AssemblyPath + "), languages:");
            foreach (QuanoRexInputLanguage lang in client.InputLanguages ?? new QuanoRexInputLanguage[0])
            {
                Console.Write(" " + lang.LCID + " " + lang.Name);
            }
            Console.WriteLine();
            return true;
        }

        public QuanoRexClient GetProfileSettings(string clientName)
        {
            return profile != null && profile.Name == clientName ? profile : null;
        }

        public string GetActiveProfileName()
        {
            return ConfigurationManager.AppSettings["ActiveProfileName"];
        }

        public QuanoRexInputLanguage[] GetAvailableLanguages()
        {
            throw new NotSupportedException("not called by the program");
        }

        public QuanoRexInputLanguage[] LCIDToQuanoRexInputLanguage(int[] LCIDs)
        {
            return Array.ConvertAll(LCIDs, id => new QuanoRexInputLanguage { LCID = id, Name = new CultureInfo(id).EnglishName });
        }

        public bool IsPenConnected()
        {
            return PenConnected;
        }

        public string GetPenType()
        {
            return ConfigurationManager.AppSettings["PenType"];
        }

        public string GetQuanoRexCoreVersion()
        {
            return ConfigurationManager.AppSettings["CoreVersion"];
        }

        public string GetQuanoRexSerialNr()
        {
            return ConfigurationManager.AppSettings["SerialNr"];
        }

        public string GetQuanoRexFWVersion()
        {
            return ConfigurationManager.AppSettings["FWVersion"];
        }

        /// <summary>
        /// Calls the connected client; a client that fails the call is dropped. False when no
        /// client took the call.
        /// </summary>
        internal bool Send(Action<ICPenPluginServiceCallback> call)
        {
            ICPenPluginServiceCallback c = client;
            if (c == null)
            {
                Console.WriteLine("No client connected.");
                return false;
            }
            try
            {
                call(c);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Client gone: " + e.Message);
                client = null;
                return false;
            }
        }
    }

    static class Program
    {
        static void Main()
        {
            PenCoreService service = new PenCoreService();
            ServiceHost host = new ServiceHost(service);
            host.Open();
            Console.WriteLine("Pen core listening on " + host.Description.Endpoints[0].Address.Uri);
            Console.WriteLine("Commands: scan <text>, fail, button, pen on, pen off, quit");
            string line;
            // The end of the input counts as quit.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                line = line.Trim();
                if (line.StartsWith("scan "))
                {
                    string text = line.Substring(5);
                    service.Send(c => c.NewScanComplete(new QuanoRexMessage { Text = text }));
                }
                else if (line == "fail")
                {
                    service.Send(c => c.NewScanComplete(new QuanoRexMessage { Text = "" }));
                }
                else if (line == "button")
                {
                    service.Send(c => c.ButtonDown());
                }
                else if (line == "pen on" || line == "pen off")
                {
                    service.PenConnected = line == "pen on";
                    service.Send(c => c.PenConnect(service.PenConnected));
                }
                else if (line != "")
                {
                    Console.WriteLine("Commands: scan <text>, fail, button, pen on, pen off, quit");
                }
            }
            service.Send(c => c.ServerClosing());
            host.Abort();
            Console.WriteLine("Pen core closed.");
        }
    }
}
