/*
 * Fetches each running service's WSDL and checks that its SOAP port type declares the expected
 * number of distinct operation names, one test case per service.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

public class ServiceDescriptionTests
{
    /// <summary>Each service's WSDL lists the web methods of all the parts of its class (781 in all).</summary>
    [Theory]
    [InlineData("BASService", 214)]
    [InlineData("CONTRACTService", 299)]
    [InlineData("PROService", 117)]
    [InlineData("K2Service", 40)]
    [InlineData("HOUSESService", 53)]
    [InlineData("COSTService", 27)]
    [InlineData("REPORTService", 10)]
    [InlineData("PUBLICService", 9)]
    [InlineData("SUMMARYService", 6)]
    [InlineData("ECService", 6)]
    public void Wsdl_lists_every_web_method(string service, int methods)
    {
        using var http = new HttpClient();
        // Soap.Base picks the port from COSTSYS_INSTANCE, and .Result blocks until the WSDL text
        // arrives.
        var wsdl = XDocument.Parse(http.GetStringAsync(Soap.Base + service + ".asmx?wsdl").Result);
        XNamespace w = "http://schemas.xmlsoap.org/wsdl/";
        // First throws if no port type is named service + "Soap", which fails the test.
        var soapPort = wsdl.Descendants(w + "portType").First(p => (string)p.Attribute("name") == service + "Soap");
        // Names are de-duplicated, so an operation listed twice counts once; BASService must yield
        // 214.
        Assert.Equal(methods, soapPort.Elements(w + "operation").Select(o => (string)o.Attribute("name")).Distinct().Count());
    }
}
