/*
 * Turns a hash table of fields into one form body, sends it in a single POST and parses the whole
 * reply as XML, so the caller reads any return value out of the returned document.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace FileUtility
{
    /// <summary>Calls a method of a web service as an ASMX HTTP-POST: the fields form-urlencoded in UTF-8,
    /// POSTed to url/method; the reply is the XML document the service answers.</summary>
    public static class WebSvcCaller
    {
        public static XmlDocument QueryPostWebService(string url, string methodName, Hashtable pars)
        {
            StringBuilder body = new StringBuilder();
            // Hashtable order is not fixed, so the fields may appear in the body in a different
            // order from the one in which they were added.
            foreach (DictionaryEntry field in pars)
            {
                if (body.Length > 0) body.Append('&');
                // Keys and values are both escaped, and a null value becomes an empty one; for
                // example, key "a b" with value "x&y" gives a+b=x%26y.
                body.Append(WebUtility.UrlEncode(field.Key.ToString())).Append('=').Append(WebUtility.UrlEncode(field.Value == null ? "" : field.Value.ToString()));
            }
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "/" + methodName);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load fetches no external DTD or entity that the reply refers to.
            doc.XmlResolver = null;
            // GetResponse throws WebException for an error status, so a failed call never reaches
            // Load.
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                doc.Load(stream);
            }
            return doc;
        }
    }
}
