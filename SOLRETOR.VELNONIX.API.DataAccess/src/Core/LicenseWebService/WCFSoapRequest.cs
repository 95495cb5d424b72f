/*
 * Wraps a SOAPRequestMethod in a SOAP 1.1 envelope, posts it as text/xml to the given URL and
 * parses the reply as XML. The operation element and every parameter element use the tempuri.org
 * namespace. Values go in as element text, so XElement escapes characters such as < and &. A
 * non-success status yields null, while transport failures and unparseable replies surface as
 * exceptions.
 */
namespace SOLRETOR.VELNONIX.API.Core.LicenseWebService
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Net.Http;
    using System.Xml.Linq;
    using System.IO;
    using System.Threading.Tasks;
    public class WCFSoapRequest
    {
        public async Task<XDocument> PostAsync(string url, SOAPRequestMethod method)
        {
            if (url == null)
                throw new ArgumentNullException(nameof(url));

            if (method == null)
                throw new ArgumentNullException(nameof(method));

            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace tempuri = "http://tempuri.org/";

            var xml = new XDocument(
                        new XDeclaration("1.0", "utf-8", "false"),
                        new XElement(soap + "Envelope",
                            new XElement(soap + "Body",
                                new XElement(tempuri + method.MethodName,
                                    from m in method.Parameters
                                    select new XElement(tempuri + m.Name, m.Value)))));

            StringContent content;
            using (var ms = new MemoryStream())
            {
                xml.Save(ms);
                ms.Flush();

                var buffer = ms.ToArray();
                var strXml = Encoding.Default.GetString(buffer);

                // StringContent encodes the text as UTF-8 and sends the Content-Type text/xml with
                // charset utf-8.
                content = new StringContent(strXml, Encoding.UTF8, "text/xml");
            }

            HttpClient client = new HttpClient();
            var message = await client.PostAsync(url, content);

            if (message.IsSuccessStatusCode)
            {
                using (var ms = new MemoryStream())
                {
                    await message.Content.CopyToAsync(ms);
                    ms.Flush();
                    // The copy leaves the position at the end, so it must be rewound or Load would
                    // find no data.
                    ms.Position = 0;

                    return XDocument.Load(ms);
                }
            }
            else
                return null;
        }
    }
}
