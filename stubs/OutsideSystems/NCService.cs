// Stand-in for NC ERP's SOAP service INCWebReceiver / INCReceiverSRMintf, operation SRMMainService(If_User, If_code,
// Parm_flag, Bill_Info_XML) (Action urn:SRMMainService). The answer (element "return") is a Yonyou XChangeServlet reply;
// the callers look for <succ> (N = failed, then <message>): here the bill is accepted, succ Y.
using System.Collections.Generic;
using System.Security;
using System.Xml;

namespace OutsideSystems
{
    public class NCService : SoapStandIn
    {
        protected override string System => "NC";

        protected override void Answer(string operation, string ns, Dictionary<string, string> fields, XmlWriter w)
        {
            string reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface roottag=\"sendresult\" billtype=\"" + SecurityElement.Escape(fields["If_code"])
                + "\" sender=\"" + SecurityElement.Escape(fields["If_User"]) + "\" successful=\"Y\"><sendresult><succ>Y</succ><message></message></sendresult></ufinterface>";
            w.WriteElementString("return", "", reply);
        }
    }
}
