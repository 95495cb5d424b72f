using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using SOLRETOR.VELNONIX.API.Core.LicenseWebService;

namespace SOLRETOR.VELNONIX.API.Business.Tests;

/// <summary>015's SOAP licence request against a local listener that always refuses.</summary>
public class SoapIstegiTests
{
    [Fact]
    public async Task Istek_ZarfIcindeMetotVeParametreleriGonderir_RetteNullDoner()
    {
        var soket = new TcpListener(IPAddress.Loopback, 0);
        soket.Start();
        int port = ((IPEndPoint)soket.LocalEndpoint).Port;
        soket.Stop();

        using var dinleyici = new HttpListener();
        dinleyici.Prefixes.Add($"http://127.0.0.1:{port}/");
        dinleyici.Start();
        var gelen = Task.Run(async () =>
        {
            var baglam = await dinleyici.GetContextAsync();
            string govde = await new StreamReader(baglam.Request.InputStream).ReadToEndAsync();
            baglam.Response.StatusCode = 500;
            baglam.Response.Close();
            return govde;
        });

        var metot = new SOAPRequestMethod("FirmaXml");
        metot.Parameters.Add(new SOAPRequestMethodParameter("firmaNo", "5"));
        var cevap = await new WCFSoapRequest().PostAsync($"http://127.0.0.1:{port}/Service1.asmx", metot);

        Assert.Null(cevap);
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", tempuri = "http://tempuri.org/";
        var zarf = XDocument.Parse((await gelen).TrimStart('\uFEFF'));
        Assert.Equal("5", zarf.Root.Element(soap + "Body").Element(tempuri + "FirmaXml").Element(tempuri + "firmaNo").Value);
        Assert.Throws<ArgumentException>(() => new SOAPRequestMethodParameter("firma no", "5"));
    }
}
