using System;
using System.Linq;
using RestSharp;

namespace Fendania.BoxCarDotNet
{
    /// <summary>
    /// This class handles remote broadcast push notifications through BoxCar.
    /// </summary>
    public class BoxCarNotifier
    {
        private string _ApiKey;
        private string _ApiSecret;
        private string _BaseURL = @"https://boxcar-api.io/api/";
        private string _BoxCarPassword;
        private string _Email;
        private string[] _Emails;
        private string _IconUrl;
        /// <summary>
        /// This starts as an empty string, not null, so an unset SentFrom is still sent as an empty
        /// value.
        /// </summary>
        private string _SentFrom = string.Empty;
        private string _SourceUrl;
        /// <summary>
        /// -1 means no id has been chosen yet. The first notify call replaces it, and setting
        /// UniqueId back to -1 makes the next call pick a new one.
        /// </summary>
        private int _UniqueId = -1;

        /// <summary>
        /// Used to initilize the BoxCar Notification.
        /// </summary>
        public BoxCarNotifier() { }

        /// <summary>
        /// Used to send a remote broadcast, where any reciever of the push notification will get the message.
        /// </summary>
        /// <returns>Returns the RestResponse from issuing the request.</returns>
        public RestResponse NotifyBroadcast(string message)
        {
            var client = new RestClient(_BaseURL + _ApiKey + "/broadcast");

            var request = new RestRequest(Method.POST);

            // The value is stored in the field, so every later call on this instance sends the
            // same tick count until UniqueId is changed.
            if (_UniqueId == -1) _UniqueId = Environment.TickCount;

            request.AddParameter("notification[long_message]", message);
            request.AddParameter("secret", _ApiSecret);
            request.AddParameter("notification[from_screen_name]", _SentFrom);
            request.AddParameter("notification[from_remote_service_id]", _UniqueId);
            request.AddParameter("notification[icon_url]", _IconUrl);

            return (RestResponse)client.Execute(request);
        }

        /// <summary>
        /// Used to send a push notification to one receiver identified by their email listed in Email.
        /// </summary>
        /// <returns>Returns the RestResponse from issuing the request.</returns>
        public RestResponse NotifyIndividual(string message)
        {
            // This is built the same way as the broadcast URL, so it needs the same trailing slash
            // on BaseURL.
            var client = new RestClient(_BaseURL + _ApiKey + "/notifications");

            var request = new RestRequest(Method.POST);

            // This shares the id with NotifyBroadcast: whichever method runs first on the instance
            // fixes the value for both.
            if (_UniqueId == -1) _UniqueId = Environment.TickCount;

            request.AddParameter("notification[long_message]", message);
            request.AddParameter("email", _Email);
            // The whole array is passed as one parameter value, so it is sent however RestSharp
            // turns the array into text.
            request.AddParameter("notification[emails]", _Emails);
            request.AddParameter("notification[from_screen_name]", _SentFrom);
            request.AddParameter("notification[from_remote_service_id]", _UniqueId);
            request.AddParameter("notification[icon_url]", _IconUrl);

            return (RestResponse)client.Execute(request);
        }

        /// <summary>
        /// Used to subscribe the user identified by Email to BoxCar.
        /// </summary>
        /// <returns>The RestResponse from the request.</returns>
        public RestResponse SubscribeUser()
        {
            // Only BaseURL, ApiKey and Email are used here. UniqueId is neither read nor assigned,
            // so subscribing never fixes the id.
            var client = new RestClient(_BaseURL + _ApiKey + "/add_user");

            var request = new RestRequest(Method.POST);

            request.AddParameter("email", _Email);

            return (RestResponse)client.Execute(request);
        }

        #region Public Properties

        public string ApiKey
        {
            get { return _ApiKey; }
            set { _ApiKey = value; }
        }

        public string ApiSecret
        {
            get { return _ApiSecret; }
            set { _ApiSecret = value; }
        }

        public string BaseURL
        {
            get { return _BaseURL; }
            set { _BaseURL = value; }
        }

        public string BoxCarPassword
        {
            get { return _BoxCarPassword; }
            set { _BoxCarPassword = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string[] Emails
        {
            get { return _Emails; }
            set { _Emails = value; }
        }

        public string IconUrl
        {
            get { return _IconUrl; }
            set { _IconUrl = value; }
        }

        public string SentFrom
        {
            get { return _SentFrom; }
            set { _SentFrom = value; }
        }

        public string SourceUrl
        {
            get { return _SourceUrl; }
            set { _SourceUrl = value; }
        }

        public int UniqueId
        {
            get { return _UniqueId; }
            set { _UniqueId = value; }
        }

        #endregion
    }
}
