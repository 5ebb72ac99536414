/*
 * Sends SMS texts one number at a time through the shared SmsOperator and reports the outcome of
 * each batch through events. Each public SendMessage call first reloads the registration code and
 * password from Xml\Sms.xml under the application root and starts fresh failure lists. The private
 * overload sends to one number and appends any failure to those lists. The batch then raises
 * SmsSuccessed if every entry returned 0, and SmsFailed otherwise. If the config file is missing,
 * nothing is sent and InitProfileFailed is raised instead.
 */
using System;
using System.Collections.Generic;
using SJBhttp;
using System.IO;
using System.Xml;
using System.Web;

namespace CostSys.Common.Utility.Funtion
{
    public sealed class MobileMessageHelper
    {
        private static readonly string SmsXmlPath = string.Format("{0}\\Xml\\Sms.xml", HttpRuntime.AppDomainAppPath);

        public event SmsSendEventHandler SmsFailed;
        public event SmsSendEventHandler SmsSuccessed;
        public event SmsSendEventHandler InitProfileFailed;

        private SmsOperator m_SmsOperator = null;
        private string m_RegistPwd = string.Empty;
        private string m_RegistCode = string.Empty;
        /// <summary>
        /// These are parallel lists: entry k of failures, failuresID and messages describes the
        /// same failed send. InitArgument replaces them rather than clearing them, so event args
        /// from an earlier batch keep their own lists.
        /// </summary>
        private List<int> failuresID = null;
        private List<string> messages = null;
        private List<string> failures = null;

        public MobileMessageHelper()
        {
            m_SmsOperator = CreateSms.Operator;
        }

        /// <summary>
        /// Returns false when the file is missing. A missing sms, pwd or reg element throws
        /// NullReferenceException instead.
        /// </summary>
        private bool InitArgument()
        {
            XmlDocument xmlDoc = new XmlDocument();
            if (!File.Exists(SmsXmlPath))
            {
                // Only messages is replaced here, so failures and failuresID still hold the
                // previous batch's lists, or null before the first successful load.
                messages = new List<string>(1) { "配置文件不存在" };
                FireInitProfileFailed(0);
                return false;
            }
            xmlDoc.Load(SmsXmlPath);
            m_RegistPwd = xmlDoc["sms"]["pwd"].InnerText;
            m_RegistCode = xmlDoc["sms"]["reg"].InnerText;

            failuresID = new List<int>();
            messages = new List<string>();
            failures = new List<string>();

            return true;
        }

        /// <summary>
        /// members must have at least as many entries as mobiles and is matched to it by index.
        /// Empty numbers get no send and no failure entry, and a null number throws.
        /// </summary>
        public void SendMessage(string body, List<string> mobiles, int[] members, DateTime? sendDate)
        {
            if (InitArgument())
            {
                int successCount = 0;
                int len = mobiles.Count;

                for (int i = 0; i < len; i++)
                {
                    if (mobiles[i].Length > 0)
                    {
                        if (SendMessage(body, mobiles[i], members[i], sendDate) == 0)
                        {
                            successCount++;
                        }
                    }
                }
                // For example, with 3 numbers of which 2 return 0, len 3 differs from successCount
                // 2, so SmsFailed fires with count 2.
                if (len != successCount)
                {
                    FireSmsFailed(successCount);
                }
                else
                {
                    FireSmsSuccessed(successCount);
                }
            }
        }

        /// <summary>
        /// Pairs bodies[i] with mobiles[i] and members[i], so both arrays must be at least as long
        /// as mobiles. Empty numbers are not skipped here.
        /// </summary>
        public void SendMessage(string[] bodies, List<string> mobiles, int[] members, DateTime? sendDate)
        {
            if (InitArgument())
            {
                int successCount = 0;
                int len = mobiles.Count;

                for (int i = 0; i < len; i++)
                {
                    if (SendMessage(bodies[i], mobiles[i], members[i], sendDate) == 0)
                    {
                        successCount++;
                    }
                }
                if (len != successCount)
                {
                    FireSmsFailed(successCount);
                }
                else
                {
                    FireSmsSuccessed(successCount);
                }
            }
        }

        /// <summary>
        /// Sends a single-recipient request. A null sendDate becomes an empty string; otherwise the
        /// date is formatted with 24-hour time. A nonzero result counts as a failure and its des
        /// text is recorded, and the raw result is returned for counting.
        /// </summary>
        private int SendMessage(string body, string mobile, int member, DateTime? sendDate)
        {
            Res res = m_SmsOperator.sendMulSms(m_RegistCode, m_RegistPwd, sendDate.HasValue ? sendDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty, body, new string[] { mobile });

            if (res.result != 0)
            {
                failures.Add(mobile);
                failuresID.Add(member);
                messages.Add(res.des);
            }

            return res.result;
        }

        /// <summary>
        /// The event args receive the live list instances.
        /// </summary>
        private void FireSmsFailed(int successCount)
        {
            if (SmsFailed != null)
            {
                SmsFailed(this, new SmsSendEventArgs(successCount, messages, failures, failuresID));
            }
        }

        private void FireSmsSuccessed(int successCount)
        {
            if (SmsSuccessed != null)
            {
                SmsSuccessed(this, new SmsSendEventArgs(successCount, messages, failures, failuresID));
            }
        }

        private void FireInitProfileFailed(int successCount)
        {
            if (InitProfileFailed != null)
            {
                InitProfileFailed(this, new SmsSendEventArgs(successCount, messages, failures, failuresID));
            }
        }
    }
}
