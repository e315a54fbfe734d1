// Stand-in for the pen maker's dictionary update web server (its webif/*.php pages and package
// downloads), which can't be had here. It answers what QuanoRexWebComm asks, on 127.0.0.1:
// status, the package list built from its own catalogue over the package files it serves,
// the latest program version from its settings, and the packages themselves. It stands for a
// licence shop too, and that shop refuses: every voucher is INVALID and no licence is ever given.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace UpdateServer
{
    static class Program
    {
        static NameValueCollection settings;
        static string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        static string urlBase;

        /// <summary>
        /// Arguments Name=value override the settings of the same name (e.g. Port=9000).
        /// </summary>
        static void Main(string[] args)
        {
            settings = new NameValueCollection(ConfigurationManager.AppSettings);
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (eq > 0)
                {
                    settings[arg.Substring(0, eq)] = arg.Substring(eq + 1);
                }
            }
            urlBase = "http://127.0.0.1:" + settings["Port"];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(urlBase + "/");
            listener.Start();
            Console.WriteLine(urlBase);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                try
                {
                    Answer(context.Request.Url.AbsolutePath, context.Response);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(string path, HttpListenerResponse response)
        {
            string name = HttpUtility.UrlDecode(path.Substring(path.LastIndexOf('/') + 1));
            if (path == "/webif/status.php")
            {
                Reply(response, "status", "OK");
            }
            else if (path == "/webif/validatevoucher.php")
            {
                Reply(response, "voucherstatus", "INVALID");
            }
            else if (path == "/webif/registervoucher.php")
            {
                // No dictionarylicense element: the shop gives no licence.
                Reply(response, "status", "REFUSED");
            }
            else if (path == "/webif/latestversion.php")
            {
                Reply(response, "latestversion", settings["LatestVersion"],
                      "infourl", Url(settings["LatestVersionInfoUrl"]),
                      "downloadurl", Url(settings["LatestVersionDownloadUrl"]));
            }
            else if (path == "/webif/listdictionaries.php")
            {
                ListDictionaries(response);
            }
            else if (path.StartsWith("/packages/") && name.Length > 0 && File.Exists(PackagePath(name)))
            {
                byte[] data = File.ReadAllBytes(PackagePath(name));
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
            else if (path.StartsWith("/info/") && InfoPage(name) != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(InfoPage(name));
                response.ContentType = "text/html; charset=utf-8";
                response.OutputStream.Write(data, 0, data.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
        }

        /// <summary>
        /// The catalogue's entries whose package file is there to serve, each as its fields.
        /// </summary>
        static List<string[]> Catalogue()
        {
            List<string[]> entries = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(baseDir, settings["Catalogue"]), Encoding.UTF8))
            {
                string[] fields = line.Split('|');
                if (!line.StartsWith("#") && fields.Length == 11 && File.Exists(PackagePath(fields[0])))
                {
                    entries.Add(fields);
                }
            }
            return entries;
        }

        static void ListDictionaries(HttpListenerResponse response)
        {
            string[] elements = { "name", "name_en", "name_de", "name_sv", "name_es", "name_it", "name_fr" };
            XmlDocument doc = new XmlDocument();
            XmlElement reply = doc.CreateElement("reply");
            doc.AppendChild(reply);
            int id = 0;
            foreach (string[] entry in Catalogue())
            {
                XmlElement dictionary = doc.CreateElement("dictionary");
                // The web id is the entry's place in the list, from 1.
                dictionary.SetAttribute("id", Convert.ToString(++id));
                for (int i = 0; i < elements.Length; i++)
                {
                    Add(dictionary, elements[i], entry[4 + i]);
                }
                Add(dictionary, "licenseid", entry[1]);
                Add(dictionary, "provider", entry[2]);
                Add(dictionary, "version", entry[3]);
                Add(dictionary, "filename", entry[0]);
                Add(dictionary, "downloadURI", urlBase + "/packages/" + HttpUtility.UrlPathEncode(entry[0]));
                Add(dictionary, "infoURI", urlBase + "/info/" + HttpUtility.UrlPathEncode(entry[0]));
                reply.AppendChild(dictionary);
            }
            Send(response, doc);
        }

        /// <summary>
        /// A reply of the given element names and texts.
        /// </summary>
        static void Reply(HttpListenerResponse response, params string[] namesAndTexts)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement reply = doc.CreateElement("reply");
            doc.AppendChild(reply);
            for (int i = 0; i < namesAndTexts.Length; i += 2)
            {
                Add(reply, namesAndTexts[i], namesAndTexts[i + 1]);
            }
            Send(response, doc);
        }

        /// <summary>
        /// The client HTML-decodes the texts it reads, so they are sent HTML-encoded.
        /// </summary>
        static void Add(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = HttpUtility.HtmlEncode(text);
            parent.AppendChild(element);
        }

        /// <summary>
        /// The client reads replies as ISO-8859-1.
        /// </summary>
        static void Send(HttpListenerResponse response, XmlDocument doc)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            MemoryStream buffer = new MemoryStream();
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Encoding = latin1;
            using (XmlWriter writer = XmlWriter.Create(buffer, writerSettings))
            {
                doc.Save(writer);
            }
            response.ContentType = "text/xml; charset=iso-8859-1";
            response.ContentLength64 = buffer.Length;
            response.OutputStream.Write(buffer.ToArray(), 0, (int)buffer.Length);
        }

        static string PackagePath(string file)
        {
            return Path.Combine(Path.Combine(baseDir, settings["PackageFolder"]), Path.GetFileName(file));
        }

        static string Url(string setting)
        {
            return setting.StartsWith("/") ? urlBase + setting : setting;
        }

        /// <summary>
        /// A page about a catalogue package (by file name) or, under "EvteRo", the latest program
        /// version; null for anything else.
        /// </summary>
        static string InfoPage(string name)
        {
            string text = null;
            if (name == "EvteRo")
            {
                text = "EvteRo " + settings["LatestVersion"];
            }
            foreach (string[] entry in Catalogue())
            {
                if (entry[0] == name)
                {
                    text = entry[5] + ", " + entry[2] + " (" + entry[3] + ")";
                }
            }
            return text == null ? null : "<html><body><h1>" + HttpUtility.HtmlEncode(text) + "</h1></body></html>";
        }
    }
}
