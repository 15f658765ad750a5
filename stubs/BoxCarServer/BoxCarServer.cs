// Stand-in for the BoxCar push HTTP API, which cannot be reached from here.
// It listens on the loopback URL given on its command line and answers what
// BoxCarNotifier sends: {key}/add_user subscribes an address to the key,
// {key}/notifications delivers to one subscriber (404 when the address is not
// subscribed), {key}/broadcast delivers to every subscriber of the key (401
// without the provider secret). A delivery answers with its recipients, sender
// name and remote service id. Deliveries are printed; state is kept in memory only.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace BoxCarServer
{
    public class Program
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, List<string>> subscribers = new Dictionary<string, List<string>>();

        public static void Main(string[] args)
        {
            var server = new Program(args.Length > 0 ? args[0] : "http://127.0.0.1:8085/api/");
            Console.WriteLine("BoxCar stand-in listening on " + server.listener.Prefixes.First());
            server.Run();
        }

        public Program(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
        }

        public void Run()
        {
            while (listener.IsListening)
            {
                Handle(listener.GetContext());
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/');
            string key = path[path.Length - 2];
            string action = path[path.Length - 1];
            NameValueCollection form;
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }

            List<string> recipients;
            lock (subscribers)
            {
                if (!subscribers.TryGetValue(key, out recipients))
                {
                    subscribers[key] = recipients = new List<string>();
                }

                switch (action)
                {
                    case "add_user":
                        if (!recipients.Contains(form["email"]))
                        {
                            recipients.Add(form["email"]);
                        }
                        Reply(context, 200, "{\"subscribed\":\"" + form["email"] + "\"}");
                        return;

                    case "notifications":
                        if (!recipients.Contains(form["email"]))
                        {
                            Reply(context, 404, "{\"error\":\"" + form["email"] + " is not subscribed\"}");
                            return;
                        }
                        recipients = new List<string> { form["email"] };
                        break;

                    case "broadcast":
                        if (string.IsNullOrEmpty(form["secret"]))
                        {
                            Reply(context, 401, "{\"error\":\"broadcast needs the provider secret\"}");
                            return;
                        }
                        recipients = new List<string>(recipients);
                        break;

                    default:
                        Reply(context, 404, "{\"error\":\"unknown call " + action + "\"}");
                        return;
                }
            }

            string parameters = string.Join(", ", form.AllKeys.Select(name => name + "=" + form[name]));
            foreach (string recipient in recipients)
            {
                Console.WriteLine("deliver to " + recipient + ": " + parameters);
            }
            Reply(context, 200, "{\"delivered_to\":[" + string.Join(",", recipients.Select(r => "\"" + r + "\""))
                + "],\"from_screen_name\":\"" + form["notification[from_screen_name]"]
                + "\",\"from_remote_service_id\":\"" + form["notification[from_remote_service_id]"] + "\"}");
        }

        private static void Reply(HttpListenerContext context, int status, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
