// Stand-in for the Pomelo .NET client's MessageType (the message kinds of the Pomelo protocol).
namespace Pomelo.DotNetClient
{
    public enum MessageType
    {
        MSG_REQUEST = 0,
        MSG_NOTIFY = 1,
        MSG_RESPONSE = 2,
        MSG_PUSH = 3
    }
}
