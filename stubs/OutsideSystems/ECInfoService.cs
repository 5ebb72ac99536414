// Stand-in for Weaver e-cology's SOAP service WeaverForCostService (namespace webservices.services.weaver.com.cn):
// GetLoginIdByLoginCode(in0 = the cost system's job number) -> out = the EC login id; here the login id is the job
// number itself, "-1" (unknown user) when none is given.
using System.Collections.Generic;
using System.Xml;

namespace OutsideSystems
{
    public class ECInfoService : SoapStandIn
    {
        protected override string System => "EC";

        protected override void Answer(string operation, string ns, Dictionary<string, string> fields, XmlWriter w)
        {
            string loginCode;
            fields.TryGetValue("in0", out loginCode);
            w.WriteElementString("out", ns, string.IsNullOrEmpty(loginCode) ? "-1" : loginCode);
        }
    }
}
