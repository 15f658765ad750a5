/*
 * Runs one BoxCarNotifier call from the command line and reports the outcome. The base URL,
 * command, address and message come from the arguments, while the key, secret, sender name and
 * icon URL are fixed. It prints the HTTP status and response body, and the exit code reflects the
 * result.
 */
using System;
using Fendania.BoxCarDotNet;

namespace BoxCarExample
{
    /// <summary>
    /// Usage: BoxCarExample.exe BASEURL subscribe|notify|broadcast [EMAIL] [MESSAGE]
    /// e.g. BoxCarExample.exe http://127.0.0.1:8085/api/ notify alice@example.com "Disk 0 is hot"
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only BASEURL and the command are required; EMAIL and MESSAGE may be omitted.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: BoxCarExample.exe BASEURL subscribe|notify|broadcast [EMAIL] [MESSAGE]");
                return 1;
            }

            var notifier = new BoxCarNotifier();
            notifier.BaseURL = args[0];
            notifier.ApiKey = "example-key";
            notifier.ApiSecret = "example-secret";
            // With no third argument, Email is left null rather than empty.
            notifier.Email = args.Length > 2 ? args[2] : null;
            notifier.SentFrom = "BoxCarExample";
            notifier.IconUrl = "http://127.0.0.1/icon.png";
            string message = args.Length > 3 ? args[3] : "Hello from BoxCarExample";

            RestSharp.RestResponse response;
            switch (args[1])
            {
                case "subscribe":
                    response = notifier.SubscribeUser();
                    break;
                case "notify":
                    response = notifier.NotifyIndividual(message);
                    break;
                case "broadcast":
                    response = notifier.NotifyBroadcast(message);
                    break;
                default:
                    Console.WriteLine("Unknown command " + args[1]);
                    return 1;
            }

            // Prints the numeric code, then its enum name and the body, for example "404 NotFound:
            // {...}".
            Console.WriteLine((int)response.StatusCode + " " + response.StatusCode + ": " + response.Content);
            // Exit codes are 0 for success, 1 for a usage error or unknown command, and 2 for a
            // response RestSharp does not report as successful.
            return response.IsSuccessful ? 0 : 2;
        }
    }
}
