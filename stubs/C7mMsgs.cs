// Stand-in for C7mMsgs, the sibling library that carries messages to the caller.
namespace C7mMsgs
{
	public enum MsgTypeEnum
	{
		gmeCrit
	}

	public interface IRaiseMsg
	{
		void RaiseMsg(MsgTypeEnum lngMsgType, string strMsg);
	}
}
