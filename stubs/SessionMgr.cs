// Stand-in for the host screen framework, which is not available here: the session manager that
// the ASP.NET session holds, and its message object, which keeps each message recorded on it.
using System.Collections.Generic;

namespace Ramco.Services.SessionMgr
{
    public interface IMessage
    {
        void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sLevel);
    }

    public interface ISessionManager
    {
        IMessage GetMessageObject();
    }

    public class Message : IMessage
    {
        // Each message's five parts, in the order AddMessage takes them.
        public readonly List<string[]> Messages = new List<string[]>();

        public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sLevel)
        {
            Messages.Add(new[] { sErrNumber, sErrMessage, sMethod, sDetail, sLevel });
        }
    }

    public class SessionManager : ISessionManager
    {
        private readonly Message message = new Message();

        public IMessage GetMessageObject()
        {
            return message;
        }
    }
}
