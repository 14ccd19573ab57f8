// Does the host screen framework's part: gives the handler an ASP.NET session holding the session
// manager, runs one screen's life through IILBO, IContext and IIlboCallOut, then has the handler
// record one failure and prints what the session's message object holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.State;
using Plf.Ramco.WebCallout.Interface;
using Ramco.Services.SessionMgr;
using acmodmodel_;

namespace Example
{
    /// <summary>
    /// Main drives the handler through its hooks in the order construction, data access,
    /// synchronous task, asynchronous task, screen data and context; NewSessionContext is also what
    /// the tests use to install a session.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// A context with an in-process session, holding sessionManager under "SessionManager"
        /// unless it is null.
        /// </summary>
        public static HttpContext NewSessionContext(ISessionManager sessionManager)
        {
            // The request has an empty file name and query string, and the response writes into a
            // StringWriter, so a context exists without any web server; its Session is still null
            // until the next step attaches one.
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            // Attaching the container is what makes context.Session non-null: an in-process
            // session with id "session", an empty item collection, a 20-minute timeout, marked
            // new, cookieless (UseUri) and writable, so the handler can read items from it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("session", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
            // The key must be exactly "SessionManager": the tests store a manager under
            // "SessionMgr" and expect the handler to record nothing. Passing null gives a session
            // with no manager, which the tests also use.
            if (sessionManager != null)
                context.Session["SessionManager"] = sessionManager;
            return context;
        }

        /// <summary>
        /// Prints "call -&gt; result", writing null as the word null; callers wrap string results
        /// in quotes so an empty string shows as "" rather than as nothing after the arrow.
        /// </summary>
        static void Show(string sCall, object oResult)
        {
            Console.WriteLine(sCall + " -> " + (oResult ?? "null"));
        }

        /// <summary>
        /// Returns 0 when the message object holds at least one message and 1 otherwise, so the
        /// exit code tells whether FillMessageObject reached the session manager held in the
        /// session.
        /// </summary>
        public static int Main()
        {
            // SessionManager hands back the same Message on every GetMessageObject call, so the
            // object passed to the task hooks and the one read back at the end are one list.
            ISessionManager ISManager = new SessionManager();
            // Must be set before FillMessageObject runs: with no current context, or no session in
            // it, the tests expect the failure to be dropped without an error.
            HttpContext.Current = NewSessionContext(ISManager);

            // One handler object is seen through all three interfaces; the assignments compile
            // because it implements IILBO, IContext and IIlboCallOut.
            ScreenCallbackHandler handler = new ScreenCallbackHandler();
            IILBO ilbo = handler;
            IContext ISMContext = handler;
            IIlboCallOut callOut = handler;
            // The same item dictionary goes by ref into every hook, so a hook that replaced it
            // would hand its replacement to the later hooks; the handler also has Hashtable
            // overloads, which the tests cover.
            Dictionary<string, object> htContextItems = new Dictionary<string, object>();

            Show("Constructor_Start", callOut.Constructor_Start(ref htContextItems));
            callOut.InitializeControls_Start(ref htContextItems);
            callOut.InitializeControls_End(ref htContextItems);
            Show("InitializeControls_Start, InitializeControls_End", "done");
            Show("Constructor_After_InitializeControls", callOut.Constructor_After_InitializeControls(ref htContextItems));
            callOut.AddViewInfo_Start(ref htContextItems);
            // The AddViewInfo hooks receive the session manager and context by ref, so these
            // locals would change if a hook replaced them; the tests expect the same references
            // back.
            callOut.AddViewInfo_After_Context(ref htContextItems, ref ISManager, ref ISMContext);
            callOut.AddViewInfo_End(ref htContextItems, ref ISManager, ref ISMContext);
            Show("AddViewInfo_Start, AddViewInfo_After_Context, AddViewInfo_End", "done");
            Show("Constructor_After_AddViewInfo", callOut.Constructor_After_AddViewInfo(ref htContextItems));
            Show("Constructor_End", callOut.Constructor_End(ref htContextItems));

            // Expected to be null, which Show prints as the word null.
            Show("GetControl(\"btnSave\")", ilbo.GetControl("btnSave"));
            // The tests expect an empty string here and 1 from the instance count below, even for
            // an item never written.
            Show("GetDataItem(\"mainscreen\", \"customer\", 1)", "\"" + ilbo.GetDataItem("mainscreen", "customer", 1) + "\"");
            Show("GetDataItemInstances(\"mainscreen\", \"customer\")", ilbo.GetDataItemInstances("mainscreen", "customer"));
            // The write is not kept: the tests expect GetDataItem to return an empty string
            // afterwards.
            ilbo.SetDataItem("mainscreen", "customer", 1, "C001");
            Show("SetDataItem(\"mainscreen\", \"customer\", 1, \"C001\")", "done");
            Show("GetVariable(\"company\")", ilbo.GetVariable("company"));
            Show("PreProcess1", ilbo.PreProcess1());
            Show("PreProcess2", ilbo.PreProcess2());
            Show("PreProcess3", ilbo.PreProcess3());

            // Every PerformTask hook and PerformTask itself assign this out value, so the URL
            // printed after PerformTask is that call's own; the tests expect an empty string from
            // all of them.
            string sTargetURL;
            string sServiceName = "savecustomer";
            // Passed by ref as the service outcome to the hooks that run after the service; the
            // tests expect those hooks to leave it as received.
            bool bServiceResult = true;
            IMessage IMsg = ISManager.GetMessageObject();
            // No launcher or data broker exists here, so both go in as null; the hooks take them
            // by ref.
            IScreenObjectLauncher IHandler = null;
            IDataBroker IDBroker = null;
            Show("PerformTask_Start", callOut.PerformTask_Start("btnSave", "click", "", out sTargetURL, ref htContextItems));
            Show("PerformTask_After_Context", callOut.PerformTask_After_Context("btnSave", "click", "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Show("PerformTask_Before_ExecuteService", callOut.PerformTask_Before_ExecuteService("btnSave", "click", "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Show("ExecuteService_Start", callOut.ExecuteService_Start(ref sServiceName));
            Show("ExecuteService_End", callOut.ExecuteService_End(ref sServiceName));
            Show("PerformTask_After_ExecuteService", callOut.PerformTask_After_ExecuteService("btnSave", "click", "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Show("PerformTask_End", callOut.PerformTask_End("btnSave", "click", "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            // Main calls the task hooks one after another itself; PerformTask then runs on its own
            // and its bool and target URL are printed.
            Show("PerformTask", ilbo.PerformTask("btnSave", "click", "", out sTargetURL));
            Show("  target URL", "\"" + sTargetURL + "\"");

            // No asynchronous operation is started, so the async result stays null and each Begin
            // hook gets null as its first argument; only the request state is a real object.
            VWRequestState reqState = new VWRequestState();
            IAsyncResult ar = null;
            Show("BeginPerformTask_Start", callOut.BeginPerformTask_Start(null, reqState, ref htContextItems));
            Show("BeginPerformTask_After_Context", callOut.BeginPerformTask_After_Context(null, reqState, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Show("BeginPerformTask_Before_ExecuteService", callOut.BeginPerformTask_Before_ExecuteService(null, reqState, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Show("BeginExecuteService_Start", callOut.BeginExecuteService_Start(null, reqState));
            Show("BeginPerformTask_After_ExecuteService", callOut.BeginPerformTask_After_ExecuteService(null, reqState, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Show("BeginPerformTask_End", callOut.BeginPerformTask_End(null, reqState, ref htContextItems));
            Show("EndPerformTask_Start", callOut.EndPerformTask_Start(ar));
            Show("EndExecuteService_End", callOut.EndExecuteService_End(ref ar));
            Show("EndPerformTask_After_Context", callOut.EndPerformTask_After_Context(ar, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Show("EndPerformTask_After_ExecuteService", callOut.EndPerformTask_After_ExecuteService(ar, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Show("EndPerformTask_End", callOut.EndPerformTask_End(ar, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));

            // The screen node is the <screen> root with one tab named main; the same node goes to
            // all three screen-data calls, and the tests expect its XML to come back unchanged.
            XmlDocument screen = new XmlDocument();
            screen.LoadXml("<screen><tab name=\"main\"/></screen>");
            ilbo.UpdateScreenData("main", screen.DocumentElement);
            ilbo.GetScreenData("main", screen.DocumentElement);
            ilbo.GetTaskData("main", "savecustomer", screen.DocumentElement);
            Show("UpdateScreenData, GetScreenData, GetTaskData", "done");
            Show("GetDisplayURL(\"main\")", "\"" + ilbo.GetDisplayURL("main") + "\"");
            // The tests expect true for any context name, both before and after the write below,
            // which is not kept.
            Show("GetContextValue(\"mode\")", ISMContext.GetContextValue("mode"));
            ISMContext.SetContextValue("mode", "edit");
            Show("SetContextValue(\"mode\", \"edit\")", "done");
            ilbo.ResetControls();
            Show("ResetControls", "done");

            // Arguments are the method, the error number and the message text; the tests show they
            // reach AddMessage reordered as number, text, method, an empty detail and level "5".
            handler.FillMessageObject("acmodmodelnmprmmod : PerformTask()", "ILBO0009", "Service savecustomer failed");
            // The cast holds because SessionManager returns its Message; Messages keeps the five
            // parts of each recorded message.
            List<string[]> messages = ((Message)ISManager.GetMessageObject()).Messages;
            // Each message prints its parts joined by " | ", as in ILBO0009 | Service savecustomer
            // failed | acmodmodelnmprmmod : PerformTask() |  | 5, where the empty detail leaves
            // two separators side by side.
            foreach (string[] parts in messages)
                Console.WriteLine("Message: " + string.Join(" | ", parts));
            return messages.Count > 0 ? 0 : 1;
        }
    }
}
