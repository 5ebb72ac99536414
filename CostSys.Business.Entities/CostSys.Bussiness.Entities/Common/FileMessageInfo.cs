/*
 * Describes a WCF streamed file transfer: name, length and upload type travel as headers the
 * receiver must understand, and the content is the single stream body.
 */
using System.ServiceModel;
using System.IO;

namespace CostSys.Bussiness.Entities.Common
{
    [MessageContract]
    public  class FileMessageInfo
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        [MessageHeader(MustUnderstand = true)]
         public long FileLength;

        [MessageBodyMember(Order = 1)]
        public  Stream FileData;


        [MessageHeader(MustUnderstand = true)]
        public UpLoadFileType FileType { get; set; }

    }
}
