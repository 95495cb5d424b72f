/*
 * Calls a remote SOAP service at one configured URL to fetch a dealer value, company details and a
 * licence record, and to submit a licence. Each method builds a SOAPMethod with the password and
 * one argument, then posts it through a fresh SOAPClient. It takes the text of the first child of
 * the first child of the reply's root. For the company and licence calls that text is itself an
 * XML document, which is parsed and mapped element by element onto Firma or ProgramLisans.
 * LisansVerXmlAsync does the reverse, writing ProgramLisans out under the same element names. The
 * only state the calls share is the URL.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Web;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Lisans
{
    public class LisansServisi
    {
        private readonly string _url;

        public LisansServisi(string url)
        {
            _url = url;
        }

        public async Task<string> BayiXmlAsync(string password, string kod)
        {
            var method = new SOAPMethod("BayiXml");

            // Parameter names are sent exactly as written here, so they must match what the
            // service expects.
            method.Parameters.Add(new SOAPMethodParameter("Pasword", password));
            method.Parameters.Add(new SOAPMethodParameter("kod", kod));

            var soapClient = new SOAPClient();

            var result = await soapClient.PostAsync(_url, method);

            // The null-conditional chain returns null when the post gives no result or the reply
            // lacks the expected nesting. Otherwise it returns the inner text with surrounding
            // whitespace trimmed.
            return result?.Root.Elements().FirstOrDefault()?.Elements().FirstOrDefault()?.Value?.Trim();
        }

        public async Task<Firma> FirmaXmlAsync(string password, string vergino)
        {
            var method = new SOAPMethod("FirmaXml");

            method.Parameters.Add(new SOAPMethodParameter("Pasword", password));
            method.Parameters.Add(new SOAPMethodParameter("vergino", vergino));

            var soapClient = new SOAPClient();

            var result = await soapClient.PostAsync(_url, method);
            // The inner text is an XML document carried as a string. Unlike BayiXmlAsync, it is
            // not trimmed before parsing.
            var xmlString = result?.Root.Elements().FirstOrDefault()?.Elements().FirstOrDefault()?.Value;
            if (xmlString == null)
                return null;

            XDocument xmlDocument;
            using (var stream = new System.IO.MemoryStream())
            {
                var xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
                stream.Write(xmlBytes, 0, xmlBytes.Length);
                // The stream must be rewound after writing, otherwise Load would start reading at
                // the end and find no document.
                stream.Position = 0;
                xmlDocument = XDocument.Load(stream);
            }
            // A root with no child elements means the service found nothing, and null is returned
            // instead of an empty Firma.
            if (!xmlDocument.Root.HasElements)
                return null;

            // Elements().First() is the root element, the same one LisansAlXmlAsync reaches
            // through Root. Every named child must be present: Element returns null for an absent
            // name, and reading Value then throws.
            return new Firma
            {
                Unvan = xmlDocument.Elements().First().Element("unvan").Value,
                Yetkili = xmlDocument.Elements().First().Element("yetkili").Value,
                VergiNo = xmlDocument.Elements().First().Element("vergino").Value,
                VergiDairesi = xmlDocument.Elements().First().Element("vergidaire").Value,
                Telefon = xmlDocument.Elements().First().Element("tel").Value,
                GSM = xmlDocument.Elements().First().Element("gsm").Value,
                Fax = xmlDocument.Elements().First().Element("fax").Value,
                Email = xmlDocument.Elements().First().Element("mail").Value,
                Web = xmlDocument.Elements().First().Element("web").Value,
                Il = xmlDocument.Elements().First().Element("il").Value,
                Ilce = xmlDocument.Elements().First().Element("ilce").Value,
                Adres = xmlDocument.Elements().First().Element("adres").Value,
            };
        }

        public async Task<ProgramLisans> LisansAlXmlAsync(string password, string serino)
        {
            var method = new SOAPMethod("LisansAlXml");

            method.Parameters.Add(new SOAPMethodParameter("Pasword", password));
            method.Parameters.Add(new SOAPMethodParameter("serino", serino));

            var soapClient = new SOAPClient();

            var result = await soapClient.PostAsync(_url, method);

            var xmlString = result?.Root.Elements().FirstOrDefault()?.Elements().FirstOrDefault()?.Value;
            if (xmlString == null)
                return null;

            XDocument xmlDocument;
            using (var stream = new System.IO.MemoryStream())
            {
                var xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
                stream.Write(xmlBytes, 0, xmlBytes.Length);
                stream.Position = 0;
                xmlDocument = XDocument.Load(stream);
            }
            if (!xmlDocument.Root.HasElements)
                return null;

            // Element names do not always match property names, for example uptd goes to UPT,
            // prgkod to PROGRAMKODU, unvan to FIRMA, mail to EMAIL and mesaj to MSG.
            // SonLisansKontrolTarihi is not set and keeps its default value.
            return new ProgramLisans
            {
                SERINO = xmlDocument.Root.Element("serino").Value,
                UPT = xmlDocument.Root.Element("uptd").Value,
                KK = xmlDocument.Root.Element("KK").Value,
                LSN = xmlDocument.Root.Element("LSN").Value,
                TARIH = xmlDocument.Root.Element("tarih").Value,
                PROGRAMKODU = xmlDocument.Root.Element("prgkod").Value,
                PROGRAM = xmlDocument.Root.Element("prg").Value,
                VERSIYON = xmlDocument.Root.Element("versiyon").Value,
                MODUL = xmlDocument.Root.Element("modul").Value,

                BAYIKOD = xmlDocument.Root.Element("bayikod").Value,
                BAYI = xmlDocument.Root.Element("bayi").Value,
                ALTBAYIKOD = xmlDocument.Root.Element("altbayikod").Value,
                ALTBAYI = xmlDocument.Root.Element("altbayi").Value,

                FIRMA = xmlDocument.Root.Element("unvan").Value,
                YETKILI = xmlDocument.Root.Element("yetkili").Value,
                ADRES = xmlDocument.Root.Element("adres").Value,
                TEL = xmlDocument.Root.Element("tel").Value,
                GSM = xmlDocument.Root.Element("gsm").Value,
                FAX = xmlDocument.Root.Element("fax").Value,
                EMAIL = xmlDocument.Root.Element("mail").Value,
                WEB = xmlDocument.Root.Element("web").Value,
                VERGINO = xmlDocument.Root.Element("vergino").Value,
                VERGIDAIRE = xmlDocument.Root.Element("vergidaire").Value,
                IL = xmlDocument.Root.Element("il").Value,
                ILCE = xmlDocument.Root.Element("ilce").Value,
                MSG = xmlDocument.Root.Element("mesaj").Value,
                TRM = xmlDocument.Root.Element("trm").Value,
            };
        }

        public async Task<string> LisansVerXmlAsync(string password, ProgramLisans lisans)
        {
            // Both arguments are checked before anything is sent. The other methods pass their
            // arguments on unchecked.
            if (password == null)
                throw new ArgumentNullException(nameof(password));
            if (lisans == null)
                throw new ArgumentNullException(nameof(lisans));

            // The element names and order mirror those read in LisansAlXmlAsync, so a record read
            // there is written back under the same names. A null property produces an empty
            // element. XDocument.ToString leaves out the declaration, so only the Genel element
            // reaches the service.
            var lisansXml = new XDocument(new XDeclaration("1.0", "utf-8", "false"),
                    new XElement("Genel",
                        new XElement("serino", lisans.SERINO),
                        new XElement("uptd", lisans.UPT),
                        new XElement("KK", lisans.KK),
                        new XElement("LSN", lisans.LSN),
                        new XElement("tarih", lisans.TARIH),
                        new XElement("prgkod", lisans.PROGRAMKODU),
                        new XElement("prg", lisans.PROGRAM),
                        new XElement("versiyon", lisans.VERSIYON),
                        new XElement("modul", lisans.MODUL),

                        new XElement("bayikod", lisans.BAYIKOD),
                        new XElement("bayi", lisans.BAYI),
                        new XElement("altbayikod", lisans.ALTBAYIKOD),
                        new XElement("altbayi", lisans.ALTBAYI),

                        new XElement("unvan", lisans.FIRMA),
                        new XElement("yetkili", lisans.YETKILI),
                        new XElement("adres", lisans.ADRES),
                        new XElement("tel", lisans.TEL),
                        new XElement("gsm", lisans.GSM),
                        new XElement("fax", lisans.FAX),
                        new XElement("mail", lisans.EMAIL),
                        new XElement("web", lisans.WEB),
                        new XElement("vergino", lisans.VERGINO),
                        new XElement("vergidaire", lisans.VERGIDAIRE),
                        new XElement("il", lisans.IL),
                        new XElement("ilce", lisans.ILCE),
                        new XElement("mesaj", lisans.MSG),
                        new XElement("trm", lisans.TRM)
                    )
                ).ToString();

            var method = new SOAPMethod("LisansVerXml");
            method.Parameters.Add(new SOAPMethodParameter("Pasword", password));
            // The whole licence travels as one XML string inside a single SOAP parameter.
            method.Parameters.Add(new SOAPMethodParameter("Lisans", lisansXml));

            var soapClient = new SOAPClient();

            var result = await soapClient.PostAsync(_url, method);

            // The service's reply text is returned as is, without the trimming BayiXmlAsync
            // applies.
            return result?.Root.Elements().FirstOrDefault()?.Elements().FirstOrDefault()?.Value;
        }
    }
}
