/*
 * Sends a SOAP 1.1 style call and returns the reply as XML. PostAsync wraps the method name and
 * its parameters in an Envelope and Body, posts the text as UTF-8 text/xml, and loads the response
 * body into an XDocument. A non-success status gives null, while transport errors and unparsable
 * replies throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Web
{
    public class SOAPClient
    {
        public async Task<XDocument> PostAsync(string url, SOAPMethod method)
        {
            if (url == null) { throw new ArgumentNullException(nameof(url)); }
            if (method == null) { throw new ArgumentNullException(nameof(method)); }

            XNamespace env = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace tempuri = "http://tempuri.org/";
            // The method element and each parameter element use the tempuri namespace, in list
            // order. For example, method "Ping" with parameter a = "1" gives Body/Ping/a
            // containing "1". Values become escaped element text.
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "false"),
                new XElement(env + "Envelope",
                    new XElement(env + "Body",
                        new XElement(tempuri + method.Name,
                            from x in method.Parameters
                            select new XElement(tempuri + x.Name, x.Value)
                        )
                    )
                )
            );

            StringContent stringContent;
            using (MemoryStream msForContent = new MemoryStream())
            {
                doc.Save(msForContent);
                msForContent.Flush();
                var bytes = msForContent.ToArray();
                // The saved bytes are decoded back to a string because StringContent takes text.
                // The content type is set to text/xml, and no SOAPAction header is added here.
                stringContent = new StringContent(Encoding.UTF8.GetString(bytes), Encoding.UTF8, "text/xml");
            }

            HttpClient w = new HttpClient();
            HttpResponseMessage httpResponse = await w.PostAsync(url, stringContent);
            if (httpResponse.IsSuccessStatusCode)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    await httpResponse.Content.CopyToAsync(ms);
                    ms.Flush();
                    // The stream is rewound after copying so that Load reads from the start.
                    ms.Position = 0;
                    return XDocument.Load(ms);
                }
            }
            // A non-success status gives null, so callers must check the result before using it.
            return null;
        }
    }
}
