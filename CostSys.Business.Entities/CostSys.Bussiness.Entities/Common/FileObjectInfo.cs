/*
 * Describes a file sent as a byte array inside a data contract, with size, position, time and
 * upload-type details; two subclasses attach an upload outcome to this form and to the streamed
 * message form.
 */
using System;
using System.Runtime.Serialization;
namespace CostSys.Bussiness.Entities.Common
{
    [DataContract]
    public class FileObjectInfo
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public long Length { get; set; }

        [DataMember]
        public long Offset { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }

        [DataMember]
        public bool IsNeedReUpload { get; set; }

        [DataMember]
        public UpLoadFileType UpLoadFileType { get; set; }
    }

    public class FileObjectInfoForUpLoadProcess:FileObjectInfo
    {
        /// <summary>
        /// These outcome fields carry no DataMember attribute, unlike the inherited members.
        /// </summary>
        public string ErrorMessage { get; set; }
        public bool IsUpLoadSuccess { get; set; }
    }



    public class FileMessageForUpLoadProcess : FileMessageInfo
    {
        public string ErrorMessage { get; set; }
        public bool IsUpLoadSuccess { get; set; }
    }
}
