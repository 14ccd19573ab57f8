/*
 * Pins down what the screen callout handler gives back and what it leaves untouched. xUnit builds
 * a new instance of the class for each test, so the session manager, item collections and
 * exception fields start fresh, while the handler itself is static and shared by every test.
 * Arguments are passed by ref and checked afterwards with Assert.Equal or Assert.Same to show no
 * hook replaced them, and returns are checked against fixed values: true, null, an empty string or
 * 1. The last two tests install an HttpContext through Program.NewSessionContext to see where
 * FillMessageObject records a failure and when it records nothing; Dispose clears that context
 * after each test so none leaks into the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.State;
using Plf.Ramco.WebCallout.Interface;
using Ramco.Services.SessionMgr;
using acmodmodel_;
using Example;
using Xunit;

// Each test calls the handler as the host does, through IILBO, IContext and IIlboCallOut, with
// Dictionary and Hashtable context items alike.
public class ScreenCallbackHandlerTests : IDisposable
{
    /// <summary>
    /// Static, so one handler serves every test and every fresh test instance; the interface fields
    /// below are views of that same object.
    /// </summary>
    static readonly ScreenCallbackHandler handler = new ScreenCallbackHandler();
    readonly IILBO ilbo = handler;
    readonly IIlboCallOut callOut = handler;
    /// <summary>
    /// Not readonly, unlike the two views above, because the task and view hooks take it by ref and
    /// C# forbids passing a readonly field by ref outside a constructor.
    /// </summary>
    IContext ISMContext = handler;
    /// <summary>
    /// A new manager per test instance, so its message list starts empty; the failure tests rely on
    /// that.
    /// </summary>
    ISessionManager ISManager = new SessionManager();
    /// <summary>
    /// Both collection kinds are kept because each hook has a Dictionary and a Hashtable overload;
    /// they are passed by ref and so cannot be readonly.
    /// </summary>
    Dictionary<string, object> dict = new Dictionary<string, object>();
    Hashtable table = new Hashtable();
    /// <summary>
    /// Handed by ref to the error hooks; most tests copy it into a local and assert with
    /// Assert.Same that the hook left the reference as it was.
    /// </summary>
    Exception ex = new Exception("failed stage");

    /// <summary>
    /// xUnit calls Dispose after each test; clearing HttpContext.Current keeps a session installed
    /// by one test from being seen by the next, which matters for the test that expects no context
    /// at all.
    /// </summary>
    public void Dispose()
    {
        HttpContext.Current = null;
    }

    [Fact]
    public void Construction_goes_on_and_its_hooks_pass_through()
    {
        // The && chain stops at the first false, so a failing hook keeps the later ones from
        // running, but the assertion fails either way.
        Assert.True(callOut.Constructor_Start(ref dict) && callOut.Constructor_Start(ref table)
            && callOut.Constructor_After_InitializeControls(ref dict) && callOut.Constructor_After_InitializeControls(ref table)
            && callOut.Constructor_After_AddViewInfo(ref dict) && callOut.Constructor_After_AddViewInfo(ref table)
            && callOut.Constructor_End(ref dict) && callOut.Constructor_End(ref table));

        // Locals receive the by-ref arguments so that any hook replacing them would show up in the
        // Assert.Same checks after the calls.
        ISessionManager sm = ISManager;
        IContext context = ISMContext;
        Exception exception = ex;
        callOut.InitializeControls_Start(ref dict); callOut.InitializeControls_Start(ref table);
        callOut.InitializeControls_End(ref dict); callOut.InitializeControls_End(ref table);
        callOut.InitializeControls_ErrHdlr(ref dict, ref exception); callOut.InitializeControls_ErrHdlr(ref table, ref exception);
        callOut.AddViewInfo_Start(ref dict); callOut.AddViewInfo_Start(ref table);
        callOut.AddViewInfo_After_Context(ref dict, ref sm, ref context); callOut.AddViewInfo_After_Context(ref table, ref sm, ref context);
        callOut.AddViewInfo_End(ref dict, ref sm, ref context); callOut.AddViewInfo_End(ref table, ref sm, ref context);
        callOut.AddViewInfo_ErrHdlr(ref dict, ref sm, ref context, ref exception); callOut.AddViewInfo_ErrHdlr(ref table, ref sm, ref context, ref exception);
        Assert.Same(ISManager, sm);
        Assert.Same(ISMContext, context);
        Assert.Same(ex, exception);
    }

    [Fact]
    public void The_standard_control_lookup_stands_and_reset_passes_through()
    {
        string sControlID = "btnSave";
        Exception exception = ex;
        // The handler's own lookup returns null for btnSave, and each GetControl hook overload
        // returns null as well.
        Assert.Null(ilbo.GetControl(sControlID));
        Assert.All(new IControl[] {
            callOut.GetControl_Start(ref dict, ref sControlID), callOut.GetControl_Start(ref table, ref sControlID),
            callOut.GetControl_End(ref dict, ref sControlID), callOut.GetControl_End(ref table, ref sControlID),
            callOut.GetControl_ErrHdlr(ref dict, ref sControlID, ref exception), callOut.GetControl_ErrHdlr(ref table, ref sControlID, ref exception) },
            Assert.Null);

        // Reset and its hooks return nothing; the test only checks that they do not throw and
        // leave the by-ref id and exception as they were.
        ilbo.ResetControls();
        callOut.ResetControls_Start(ref dict); callOut.ResetControls_Start(ref table);
        callOut.ResetControls_End(ref dict); callOut.ResetControls_End(ref table);
        callOut.ResetControls_ErrHdlr(ref dict, ref exception); callOut.ResetControls_ErrHdlr(ref table, ref exception);
        Assert.Equal("btnSave", sControlID);
        Assert.Same(ex, exception);
    }

    [Fact]
    public void Data_items_read_empty_with_one_instance_and_keep_nothing_written()
    {
        string sLinkID = "mainscreen", sDataItemName = "customer", sValue = "C001", sVariable = "company";
        // Instance 2 is written, yet the count below is still expected to be 1 and the read to be
        // empty, so no write is kept.
        long nInstance = 2;
        Exception exception = ex;
        ilbo.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
        callOut.SetDataItem_Start(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref dict);
        callOut.SetDataItem_Start(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref table);
        callOut.SetDataItem_End(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref dict);
        callOut.SetDataItem_End(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref table);
        callOut.SetDataItem_ErrHdlr(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref dict, ref exception);
        callOut.SetDataItem_ErrHdlr(ref sLinkID, ref sDataItemName, ref nInstance, ref sValue, ref table, ref exception);
        // nInstance is a long, so the expected array holds 2L; an int 2 would box as a different
        // type and Assert.Equal would fail on it.
        Assert.Equal(new object[] { "mainscreen", "customer", 2L, "C001" }, new object[] { sLinkID, sDataItemName, nInstance, sValue });

        // Every read, through IILBO and through all six hook calls, is expected to be an empty
        // string even after C001 was written.
        Assert.All(new[] {
            ilbo.GetDataItem(sLinkID, sDataItemName, nInstance),
            callOut.GetDataItem_Start(ref sLinkID, ref sDataItemName, ref nInstance, ref dict),
            callOut.GetDataItem_Start(ref sLinkID, ref sDataItemName, ref nInstance, ref table),
            callOut.GetDataItem_End(ref sLinkID, ref sDataItemName, ref nInstance, ref dict),
            callOut.GetDataItem_End(ref sLinkID, ref sDataItemName, ref nInstance, ref table),
            callOut.GetDataItem_ErrHdlr(ref sLinkID, ref sDataItemName, ref nInstance, ref dict, ref exception),
            callOut.GetDataItem_ErrHdlr(ref sLinkID, ref sDataItemName, ref nInstance, ref table, ref exception) },
            value => Assert.Equal("", value));
        // The instance count is 1 whatever was written, including for the instance 2 used above.
        Assert.All(new[] {
            ilbo.GetDataItemInstances(sLinkID, sDataItemName),
            callOut.GetDataItemInstances_Start(ref sLinkID, ref sDataItemName, ref dict),
            callOut.GetDataItemInstances_Start(ref sLinkID, ref sDataItemName, ref table),
            callOut.GetDataItemInstances_End(ref sLinkID, ref sDataItemName, ref dict),
            callOut.GetDataItemInstances_End(ref sLinkID, ref sDataItemName, ref table),
            callOut.GetDataItemInstances_ErrHdlr(ref sLinkID, ref sDataItemName, ref dict, ref exception),
            callOut.GetDataItemInstances_ErrHdlr(ref sLinkID, ref sDataItemName, ref table, ref exception) },
            count => Assert.Equal(1L, count));
        // The interface call and both GetVariable hook overloads give null for company.
        Assert.Null(ilbo.GetVariable(sVariable));
        Assert.Null(callOut.GetVariable(ref sVariable, ref dict));
        Assert.Null(callOut.GetVariable(ref sVariable, ref table));
        Assert.Same(ex, exception);
    }

    [Fact]
    public void Tasks_proceed_with_no_target_and_leave_the_result_and_exception_as_received()
    {
        string sControlID = "btnSave", sEventName = "click", sEventDetails = "", sServiceName = "savecustomer";
        // Thirteen slots, one for each call below with an out URL: PerformTask plus six hooks in
        // two overloads each; separate slots let the check after the calls see every URL, not only
        // the last.
        string[] urls = new string[13];
        // Starting at false means a hook that set the result to true would be caught by the
        // Assert.False below.
        bool bServiceResult = false;
        IMessage IMsg = ISManager.GetMessageObject();
        IScreenObjectLauncher IHandler = null;
        IDataBroker IDBroker = null;
        Exception exception = ex;
        // Every call, the ExecuteService hooks included, must return true; Assert.True is passed
        // as the check applied to each item.
        Assert.All(new[] {
            ilbo.PerformTask(sControlID, sEventName, sEventDetails, out urls[0]),
            callOut.PerformTask_Start(sControlID, sEventName, sEventDetails, out urls[1], ref dict),
            callOut.PerformTask_Start(sControlID, sEventName, sEventDetails, out urls[2], ref table),
            callOut.PerformTask_After_Context(sControlID, sEventName, sEventDetails, out urls[3], ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.PerformTask_After_Context(sControlID, sEventName, sEventDetails, out urls[4], ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.PerformTask_Before_ExecuteService(sControlID, sEventName, sEventDetails, out urls[5], ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.PerformTask_Before_ExecuteService(sControlID, sEventName, sEventDetails, out urls[6], ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.PerformTask_After_ExecuteService(sControlID, sEventName, sEventDetails, out urls[7], ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.PerformTask_After_ExecuteService(sControlID, sEventName, sEventDetails, out urls[8], ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.PerformTask_End(sControlID, sEventName, sEventDetails, out urls[9], ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.PerformTask_End(sControlID, sEventName, sEventDetails, out urls[10], ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.PerformTask_ErrHdlr(sControlID, sEventName, sEventDetails, out urls[11], ref dict, ref exception),
            callOut.PerformTask_ErrHdlr(sControlID, sEventName, sEventDetails, out urls[12], ref table, ref exception),
            callOut.ExecuteService_Start(ref sServiceName),
            callOut.ExecuteService_End(ref sServiceName),
            callOut.ExecuteService_ErrHdlr(ref sServiceName, ref exception) },
            Assert.True);
        // Each out URL is expected to be empty, so no call names a target.
        Assert.All(urls, url => Assert.Equal("", url));
        Assert.False(bServiceResult);
        Assert.Same(ex, exception);
    }

    [Fact]
    public void Asynchronous_task_hooks_let_the_task_go_on()
    {
        VWRequestState reqState = new VWRequestState();
        // No async operation exists, so the IAsyncResult is null and the first Begin argument is
        // null too; only the Dictionary overloads are used in this test.
        IAsyncResult ar = null;
        IMessage IMsg = ISManager.GetMessageObject();
        IScreenObjectLauncher IHandler = null;
        IDataBroker IDBroker = null;
        bool bServiceResult = false;
        // ex is passed by ref directly and not checked afterwards; each hook is only required to
        // return true.
        Assert.All(new[] {
            callOut.BeginPerformTask_Start(null, reqState, ref dict),
            callOut.BeginPerformTask_After_Context(null, reqState, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.BeginPerformTask_Before_ExecuteService(null, reqState, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.BeginPerformTask_After_ExecuteService(null, reqState, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.BeginPerformTask_End(null, reqState, ref dict),
            callOut.BeginPerformTask_ErrHdlr(null, reqState, ref dict, ref ex),
            callOut.EndPerformTask_Start(ar),
            callOut.EndPerformTask_After_Context(ar, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker),
            callOut.EndPerformTask_After_ExecuteService(ar, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.EndPerformTask_End(ar, ref dict, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult),
            callOut.EndPerformTask_ErrHdlr(ar, ref dict, ref ex),
            callOut.BeginExecuteService_Start(null, reqState),
            callOut.BeginExecuteService_ErrHdlr(null, reqState, ref ex),
            callOut.EndExecuteService_End(ref ar),
            callOut.EndExecuteService_ErrHdlr(ref ar, ref ex) },
            Assert.True);
    }

    [Fact]
    public void Screen_data_passes_through_and_no_display_url_is_given()
    {
        // The node is held in a local because the hooks take it by ref.
        XmlDocument screen = new XmlDocument();
        screen.LoadXml("<screen><tab name=\"main\"/></screen>");
        XmlNode nodeScreenInfo = screen.DocumentElement;
        string sTabName = "main", sTaskName = "savecustomer";
        Exception exception = ex;
        ilbo.UpdateScreenData(sTabName, nodeScreenInfo);
        ilbo.GetScreenData(sTabName, nodeScreenInfo);
        ilbo.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
        callOut.UpdateScreenData_Start(ref sTabName, ref nodeScreenInfo, ref dict); callOut.UpdateScreenData_Start(ref sTabName, ref nodeScreenInfo, ref table);
        callOut.UpdateScreenData_Inside_SelectCase_TabName(ref sTabName, ref nodeScreenInfo, ref dict); callOut.UpdateScreenData_Inside_SelectCase_TabName(ref sTabName, ref nodeScreenInfo, ref table);
        callOut.UpdateScreenData_End(ref sTabName, ref nodeScreenInfo, ref dict); callOut.UpdateScreenData_End(ref sTabName, ref nodeScreenInfo, ref table);
        callOut.UpdateScreenData_ErrHdlr(ref sTabName, ref nodeScreenInfo, ref dict, ref exception); callOut.UpdateScreenData_ErrHdlr(ref sTabName, ref nodeScreenInfo, ref table, ref exception);
        callOut.GetScreenData_Start(ref sTabName, ref nodeScreenInfo, ref dict); callOut.GetScreenData_Start(ref sTabName, ref nodeScreenInfo, ref table);
        callOut.GetScreenData_End(ref sTabName, ref nodeScreenInfo, ref dict); callOut.GetScreenData_End(ref sTabName, ref nodeScreenInfo, ref table);
        callOut.GetScreenData_ErrHdlr(ref sTabName, ref nodeScreenInfo, ref dict, ref exception); callOut.GetScreenData_ErrHdlr(ref sTabName, ref nodeScreenInfo, ref table, ref exception);
        // The GetTaskData hooks take no item collection, so each is called once.
        callOut.GetTaskData_Start(ref sTabName, ref sTaskName, ref nodeScreenInfo);
        callOut.GetTaskData_End(ref sTabName, ref sTaskName, ref nodeScreenInfo);
        callOut.GetTaskData_ErrHdlr(ref sTabName, ref sTaskName, ref nodeScreenInfo, ref exception);
        Assert.Equal(new[] { "main", "savecustomer" }, new[] { sTabName, sTaskName });
        // Still the same reference as the root, so no hook swapped the node.
        Assert.Same(screen.DocumentElement, nodeScreenInfo);
        // XmlDocument writes an empty element as <tab name="main" />, with a space before />, so
        // the expected text differs from the loaded text only by that space; any change to the
        // node would fail here.
        Assert.Equal("<screen><tab name=\"main\" /></screen>", nodeScreenInfo.OuterXml);
        Assert.Same(ex, exception);

        // Neither the interface nor the three hooks give a display URL; all four return an empty
        // string.
        Assert.All(new[] { ilbo.GetDisplayURL(sTabName), callOut.GetDisplayURL_Start(ref sTabName), callOut.GetDisplayURL_End(ref sTabName), callOut.GetDisplayURL_ErrHdlr(ref sTabName, ref exception) },
            url => Assert.Equal("", url));
    }

    [Fact]
    public void Pre_processing_goes_on()
    {
        // All three pre-process steps and each of their hooks, in both overloads, must return
        // true; ex is passed by ref directly.
        Assert.All(new[] {
            ilbo.PreProcess1(), ilbo.PreProcess2(), ilbo.PreProcess3(),
            callOut.PreProcess1_Start(ref dict), callOut.PreProcess1_Start(ref table),
            callOut.PreProcess1_End(ref dict), callOut.PreProcess1_End(ref table),
            callOut.PreProcess1_ErrHdlr(ref dict, ref ex), callOut.PreProcess1_ErrHdlr(ref table, ref ex),
            callOut.PreProcess2_Start(ref dict), callOut.PreProcess2_Start(ref table),
            callOut.PreProcess2_After_ExecuteService(ref dict), callOut.PreProcess2_After_ExecuteService(ref table),
            callOut.PreProcess2_End(ref dict), callOut.PreProcess2_End(ref table),
            callOut.PreProcess2_ErrHdlr(ref dict, ref ex), callOut.PreProcess2_ErrHdlr(ref table, ref ex),
            callOut.PreProcess3_Start(ref dict), callOut.PreProcess3_Start(ref table),
            callOut.PreProcess3_After_ExecuteService(ref dict), callOut.PreProcess3_After_ExecuteService(ref table),
            callOut.PreProcess3_End(ref dict), callOut.PreProcess3_End(ref table),
            callOut.PreProcess3_ErrHdlr(ref dict, ref ex), callOut.PreProcess3_ErrHdlr(ref table, ref ex) },
            Assert.True);
    }

    [Fact]
    public void Context_values_read_true_and_keep_nothing_written()
    {
        string sContextName = "mode";
        // A boxed false is written, so reading true back shows the write was not kept.
        object sContextValue = false;
        Exception exception = ex;
        ISMContext.SetContextValue(sContextName, sContextValue);
        Assert.Equal(true, ISMContext.GetContextValue(sContextName));
        // The name does not matter: a name never set reads true as well.
        Assert.Equal(true, ISMContext.GetContextValue("any other name"));

        callOut.SetContextValue_Start(ref sContextName, ref sContextValue, ref dict); callOut.SetContextValue_Start(ref sContextName, ref sContextValue, ref table);
        callOut.SetContextValue_End(ref sContextName, ref sContextValue, ref dict); callOut.SetContextValue_End(ref sContextName, ref sContextValue, ref table);
        callOut.SetContextValue_ErrHdlr(ref sContextName, ref sContextValue, ref dict, ref exception); callOut.SetContextValue_ErrHdlr(ref sContextName, ref sContextValue, ref table, ref exception);
        Assert.Equal("mode", sContextName);
        // The by-ref value is still the boxed false after all six SetContextValue hook calls.
        Assert.Equal(false, sContextValue);

        // The GetContextValue hooks return null even though the interface call returns true.
        Assert.All(new[] {
            callOut.GetContextValue_Start(ref sContextName, ref dict), callOut.GetContextValue_Start(ref sContextName, ref table),
            callOut.GetContextValue_End(ref sContextName, ref dict), callOut.GetContextValue_End(ref sContextName, ref table),
            callOut.GetContextValue_ErrHdlr(ref sContextName, ref dict, ref exception), callOut.GetContextValue_ErrHdlr(ref sContextName, ref table, ref exception) },
            Assert.Null);
        Assert.Same(ex, exception);
    }

    [Fact]
    public void A_failure_is_recorded_in_the_session_managers_message_object()
    {
        // Installs a session holding this test's manager under the key the handler reads.
        HttpContext.Current = Program.NewSessionContext(ISManager);
        handler.FillMessageObject("acmodmodelnmprmmod : PerformTask()", "ILBO0009", "Service failed");
        // Assert.Single fails unless exactly one message was recorded, and returns that message.
        string[] message = Assert.Single(((Message)ISManager.GetMessageObject()).Messages);
        // The call's method, number and text arrive as number, text, method, then an empty detail
        // and level "5".
        Assert.Equal(new[] { "ILBO0009", "Service failed", "acmodmodelnmprmmod : PerformTask()", "", "5" }, message);
    }

    [Fact]
    public void A_failure_with_no_context_session_or_session_manager_is_dropped_quietly()
    {
        // HttpContext.Current is null here, since Dispose clears it after each test, so this is
        // the no-context case.
        handler.FillMessageObject("m", "ILBO0001", "no context");
        // A context with no session attached: its Session is null.
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
        handler.FillMessageObject("m", "ILBO0001", "no session");
        // A session with no SessionManager item; storing the manager under SessionMgr shows the
        // key must match exactly.
        HttpContext.Current = Program.NewSessionContext(null);
        HttpContext.Current.Session["SessionMgr"] = ISManager;
        handler.FillMessageObject("m", "ILBO0001", "no session manager");
        // None of the three calls threw, and none reached this test's manager.
        Assert.Empty(((Message)ISManager.GetMessageObject()).Messages);
    }
}
