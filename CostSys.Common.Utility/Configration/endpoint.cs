/*
 * Holds the settings for one service endpoint, read from XML attributes by XmlSerializer: the
 * address, binding, contract, message and string size limits, send timeout and load-balancing
 * flag. The timeout is stored as an "hh:mm:ss" string for serialization. SendTimeout parses that
 * string into a TimeSpan on every read and is not itself serialized. Any attribute left out of the
 * XML keeps the default set in its field.
 */
using System;

namespace CostSys.Common.Utility.Configration
{
    [Serializable]
    public class endpoint
    {
        /// <summary>
        /// Default of 65536 × 100 = 6,553,600 bytes, which is 6.25 MB.
        /// </summary>
        private Int64 _MaxReceivedMessageSize = 65536 * 100;
        /// <summary>
        /// Default of 81920 characters, which is 80 K.
        /// </summary>
        private int _MaxStringContentLength = 81920;
        /// <summary>
        /// Default of one minute.
        /// </summary>
        private string _SendTimeoutString = "00:01:00";
        /// <summary>
        /// Load balancing is on unless the XML sets isBalance to false.
        /// </summary>
        private bool _IsBalance = true;
        /// <summary>
        /// 服务地址
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("address")]
        public String Address { get; set; }

        /// <summary>
        /// 绑定类型
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("binding")]
        public String Binding { get; set; }

        /// <summary>
        /// 服务接口
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("contract")]
        public string Contract { get; set; }

        /// <summary>
        /// 服务调用最大消息体大小，默认6.25M
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("maxReceivedMessageSize")]
        public long MaxReceivedMessageSize
        {
            get { return _MaxReceivedMessageSize; }
            set { _MaxReceivedMessageSize = value; }
        }

        /// <summary>
        /// 服务调用字符串最大长度，默认80K
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("maxStringContentLength")]
        public int MaxStringContentLength
        {
            get { return _MaxStringContentLength; }
            set { _MaxStringContentLength = value; }
        }

        /// <summary>
        /// 服务调用超时时间，格式：hh:mm:ss
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("sendTimeout")]
        public string SendTimeoutString
        {
            get { return _SendTimeoutString; }
            set { _SendTimeoutString = value; }
        }

        /// <summary>
        /// 服务调用超时时间
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TimeSpan SendTimeout
        {
            get
            {
                try
                {
                    // Empty entries are dropped, so "::0:1:30" still gives three parts, and any
                    // parts after the third are ignored.
                    string[] strDatas = SendTimeoutString.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    // For example, "00:01:30" gives 0 h 1 min 30 s. Hours above 23 are accepted,
                    // because TimeSpan carries them into days.
                    return new TimeSpan(int.Parse(strDatas[0]), int.Parse(strDatas[1]), int.Parse(strDatas[2]));
                }
                catch
                {
                    // A null string, fewer than three parts or a non-integer part all end up here.
                    // The error names the contract and the bad value but does not keep the
                    // original exception.
                    throw new Exception("服务" + Contract + "sendTimeout=\"" + SendTimeoutString + "\"格式错误，请按以下格式配置sendTimeout=\"hh:mm:ss\"");
                }
            }
        }

        /// <summary>
        /// 是否启用负载均衡
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isBalance")]
        public bool IsBalance
        {
            get { return _IsBalance; }
            set { _IsBalance = value; }
        }
    }
}
