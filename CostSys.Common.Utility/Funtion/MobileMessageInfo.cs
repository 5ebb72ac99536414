/*
 * Provides the process-wide SmsOperator and the event data that MobileMessageHelper hands to its
 * send events.
 */
using System;
using System.Collections.Generic;
using SJBhttp;

namespace CostSys.Common.Utility.Funtion
{
    public sealed class CreateSms
    {
        private static SmsOperator m_SmsOperator;

        public static SmsOperator Operator
        {
            get
            {
                // Fetched on first access and cached in a static field, so every helper instance
                // shares one operator.
                if (m_SmsOperator == null)
                {
                    m_SmsOperator = SmsOperator.getInstance();
                }
                return m_SmsOperator;
            }
        }
    }

    public class SmsSendEventArgs : EventArgs
    {
        private int m_SuccessCount = 0;
        private List<int> m_FailuresID = null;
        private List<string> m_Messages = null;
        private List<string> m_Failures = null;

        public int SuccessCount
        {
            get { return m_SuccessCount; }
        }
        public List<string> Messages
        {
            get { return m_Messages; }
        }
        public List<string> Failures
        {
            get { return m_Failures; }
        }
        public List<int> FailuresID
        {
            get { return m_FailuresID; }
        }

        /// <summary>
        /// Keeps the given lists by reference. SuccessCount counts sends that returned 0, while the
        /// three lists hold only failures, aligned by index.
        /// </summary>
        public SmsSendEventArgs(int successCount, List<string> messages, List<string> failures, List<int> failuresID)
        {
            m_Messages = messages;
            m_Failures = failures;
            m_FailuresID = failuresID;
            m_SuccessCount = successCount;
        }
    }
}
