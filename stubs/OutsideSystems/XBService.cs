// Stand-in for XB's (销帮) SOAP callbackService (namespace http://service.webservice.admin.platform.com): costCallback(arg0
// = costDocument guid/status) and callback are one-way notices; the answer is the empty costCallbackResponse / callbackResponse.
using System.Collections.Generic;
using System.Xml;

namespace OutsideSystems
{
    public class XBService : SoapStandIn
    {
        protected override string System => "XB";

        protected override void Answer(string operation, string ns, Dictionary<string, string> fields, XmlWriter w)
        {
        }
    }
}
