/*
 * Declares the handler signature for SMS-send events, which receive SmsSendEventArgs.
 */
namespace CostSys.Common.Utility.Funtion
{
	public delegate void SmsSendEventHandler(object sender,SmsSendEventArgs args);
}
