/*
 * Stand-in for the Facebook client package, which no package registry here serves. It holds only
 * what the library calls: the app credentials and GetLoginUrl, which builds the OAuth dialog
 * address with the given object's public properties as query parameters.
 */
using System;
using System.Linq;

namespace Facebook
{
    public class FacebookClient
    {
        public string AppId { get; set; }
        public string AppSecret { get; set; }

        public Uri GetLoginUrl(object parameters)
        {
            var query = parameters.GetType().GetProperties()
                .Select(p => new { p.Name, Value = p.GetValue(parameters, null) })
                .Where(p => p.Value != null)
                .Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(p.Value.ToString()));
            return new Uri("https://www.facebook.com/dialog/oauth?" + string.Join("&", query));
        }
    }
}
