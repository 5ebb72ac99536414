// Stand-in for the K2 workflow server's CostService SOAP service (K2CostService.CostServiceSoap, namespace http://tempuri.org/).
// CostEntranceService(methodCode, XmlInfo): the process is started, answer "1" (the callers treat "0" as failure);
// a document whose XML carries the text K2-REFUSE is refused, answer "0" (so the callers' failure path can be exercised).
// GetdsFolioStatus(FolioCode, SerchNo): the folio's DataSet: table 0 the folio asked for, table 1 its approval steps,
// table 2 its attachments (AttachmentID, ProcInstID, RealName, FileName, read by CONTRACTService); no steps nor files here.
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace OutsideSystems
{
    public class K2CostService : SoapStandIn
    {
        protected override string System => "K2";

        protected override void Answer(string operation, string ns, Dictionary<string, string> fields, XmlWriter w)
        {
            if (operation == "CostEntranceService")
                w.WriteElementString("CostEntranceServiceResult", ns, fields["XmlInfo"].Contains("K2-REFUSE") ? "0" : "1");
            if (operation == "GetdsFolioStatus")
            {
                string folioCode, serchNo;
                fields.TryGetValue("FolioCode", out folioCode);
                fields.TryGetValue("SerchNo", out serchNo);
                var ds = new DataSet("NewDataSet");
                DataTable folio = ds.Tables.Add("Folio");
                folio.Columns.Add("FolioCode");
                folio.Columns.Add("SerchNo");
                folio.Rows.Add(folioCode, serchNo);
                DataTable steps = ds.Tables.Add("Activity");
                foreach (string column in new[] { "ProcInstID", "ActivityName", "ActionerName", "Comment" })
                    steps.Columns.Add(column);
                DataTable files = ds.Tables.Add("Attachment");
                foreach (string column in new[] { "AttachmentID", "ProcInstID", "RealName", "FileName" })
                    files.Columns.Add(column);
                w.WriteStartElement("GetdsFolioStatusResult", ns);
                ds.WriteXmlSchema(w);
                ds.WriteXml(w, XmlWriteMode.DiffGram);
                w.WriteEndElement();
            }
        }
    }
}
