// Common part of the SOAP 1.1 stand-ins: reads the request envelope, records the operation (the body's first element)
// with its leaf values, and writes the reply envelope <operation>Response in the request's namespace by hand.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public abstract class SoapStandIn : IHttpHandler
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        protected abstract string System { get; }

        /// <summary>Writes the content of the &lt;operation&gt;Response element.</summary>
        protected abstract void Answer(string operation, string ns, Dictionary<string, string> fields, XmlWriter w);

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var doc = new XmlDocument();
            doc.Load(context.Request.InputStream);
            XmlElement body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
            XmlElement op = body.ChildNodes.OfType<XmlElement>().First();
            var fields = new Dictionary<string, string>();
            foreach (XmlElement leaf in op.GetElementsByTagName("*").OfType<XmlElement>().Where(e => !e.ChildNodes.OfType<XmlElement>().Any()))
                fields[leaf.LocalName] = leaf.InnerText;
            Calls.Record(System, op.LocalName, JObject.FromObject(fields));

            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter w = XmlWriter.Create(context.Response.Output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(op.LocalName + "Response", op.NamespaceURI);
                Answer(op.LocalName, op.NamespaceURI, fields, w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }
    }
}
