/*
 * Implements the callbacks a web UI host calls on a screen, through three interfaces. The IILBO
 * and IContext members let the host read and write controls, data items, global variables and
 * context values, run tasks, and fetch screen data and display URLs. The IIlboCallOut members are
 * hooks named after the _Start, _After_..., _End and _ErrHdlr points of those same operations.
 * Apart from FillMessageObject, each member either does nothing or returns a fixed value: null, an
 * empty string, 1 or true. Most members share one error pattern: on an exception they pass a
 * source description and an ILBO code to FillMessageObject, which queues it on the session's
 * message object. They then rethrow or, in the PerformTask hooks, return false. The class has no
 * fields, so call order between the hooks does not matter to anything shown here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO.Compression;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.State;
using Plf.Ramco.WebCallout.Interface;
using Ramco.Services.SessionMgr;

namespace acmodmodel_
{
    /// <summary>
    /// The class declares no fields, so an instance keeps no state between calls, and every result
    /// depends only on that call's own code. Outside its arguments it touches only one thing: the
    /// session entry that FillMessageObject reads.
    /// </summary>
    public class ScreenCallbackHandler : IILBO, IContext, IIlboCallOut
    {
        /// <summary>
        /// Resolves a control by its ID for the host. It returns null for every ID, so this class
        /// exposes no control through IILBO. If the try block ever failed, the failure would be
        /// reported under ILBO0004 with the requested ID quoted.
        /// </summary>
        public IControl GetControl(string sControlID)
        {
            try
            {
                return null;

            }
            catch (Exception exx)
            {
                // Builds the source text for the message. For example, sControlID "btnSave" yields
                // ep_ui_prf : GetControl(sControlID = "btnSave"). A null ID concatenates as an
                // empty string, so building this text cannot fail on a null string argument.
                FillMessageObject("ep_ui_prf : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exx.Message);
                // Rethrows as a new Exception with the same message and the caught exception as
                // InnerException, so the original stack trace survives one level down. The report
                // is queued first, and FillMessageObject never throws, so this rethrow is reached
                // every time the catch runs.
                throw new Exception(exx.Message, exx);
            }

        }

        /// <summary>
        /// Returns the value of one instance of a data item under a link. The result is an empty
        /// string, never null, whatever link, item name or instance number is passed.
        /// </summary>
        public string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
        {
            try
            {               
                return "";
            }

            catch (Exception exx)
            {
                // The long nInstance is turned into decimal text by the concatenation. For
                // example, sLinkID "L1", sDataItemName "code" and nInstance 3 give ep_ui_prf :
                // GetDataItem(sLinkID = "L1", sDataItemName = "code", nInstance = 3). ILBO0005
                // marks the data item read.
                FillMessageObject("ep_ui_prf : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exx.Message);
                throw new Exception(exx.Message, exx);
            }

        }

        /// <summary>
        /// Accepts a value for one data item instance and keeps nothing. Because no field exists to
        /// hold it, a following GetDataItem for the same item still returns an empty string.
        /// </summary>
        public void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
        {
            try
            {
                
            }
            catch (Exception exx)
            {
                // The value being written is quoted into the source text along with link, item and
                // instance, and reported under ILBO0007. Any sensitive content in sValue would
                // therefore appear in the queued message.
                FillMessageObject("ep_ui_prf : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }

        }

        /// <summary>
        /// Receives a tab name and the screen's XML node and does nothing with either. The node is
        /// neither read nor modified, so the caller's document is left exactly as passed.
        /// </summary>
        public void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            try 
            {                

            }
            catch (Exception exx)
            {
                // OuterXml serialises the whole node, children included, into the source text. The
                // queued ILBO0010 message therefore grows with the size of the screen XML.
                FillMessageObject("ep_ui_prf : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Looks up a global variable by name. It returns null for every name, so no
        /// IGlobalVariable is ever handed back through this path.
        /// </summary>
        public IGlobalVariable GetVariable(string sVariable) 
        {
            try
            {               
                return null;
            }
            catch (Exception exx)
            {
                FillMessageObject("ep_ui_prf : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", exx.Message);
                throw new Exception(exx.Message, exx);
            }
            
        }

        /// <summary>
        /// Handles a task raised by a control event, identified by control ID, event name and event
        /// details. It reports success with true and gives an empty target URL.
        /// </summary>
        public bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
        {
            // An out parameter must be definitely assigned before every normal return. Setting it
            // before the try block lets the return inside the try compile without a second
            // assignment.
            sTargetURL = "";
            
            try
            {               
                return true;

            }
            catch (Exception exx)
            {
                // This outer method logs under ILBO0009 and rethrows. The PerformTask_ hooks
                // further down log the same code but return false instead, so a failure there
                // reaches the caller as a result value, not an exception.
                FillMessageObject("ep_ui_prf : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);
                throw new Exception(exx.Message, exx);

            }

        }




        /// <summary>
        /// Reports how many instances a data item has under a link. The answer is fixed at 1, which
        /// is consistent with GetDataItem giving the same empty string for any instance number.
        /// </summary>
        public long GetDataItemInstances(string sLinkID, string sDataItemName)
        {
            try
            {
                return 1;
            }
            catch (Exception exx)
            {
                // ILBO0006 identifies the instance count query, and the source text quotes both
                // link and item names.
                FillMessageObject("ep_ui_prf : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exx.Message);
                throw new Exception(exx.Message, exx);

            }

        }

	/// <summary>
	/// First of three pre-processing entry points. It returns true with no side effect, and
	/// PreProcess2 and PreProcess3 below share the same shape.
	/// </summary>
	public bool PreProcess1() 
	{
		try
		{                  		
			return true; 
		}
		catch (Exception exx)
		{
                   // Each pre-processing step has its own code (ILBO0011 here, ILBO0012 and
                   // ILBO0013 for the others), so a queued message tells which step failed.
                   FillMessageObject("ep_ui_prf : PreProcess1()", "ILBO0011", exx.Message);
                   throw new Exception(exx.Message, exx);

		}
	}

	/// <summary>
	/// Second pre-processing entry point; returns true and changes nothing.
	/// </summary>
	public bool PreProcess2() 
	{
		try
		{                  		
			return true; 
		}
		catch (Exception exx)
		{
                   // Reported under ILBO0012, which the PreProcess2_ hooks reuse.
                   FillMessageObject("ep_ui_prf : PreProcess2()", "ILBO0012", exx.Message);
                   throw new Exception(exx.Message, exx);

		}
	}

	/// <summary>
	/// Third pre-processing entry point; returns true and changes nothing.
	/// </summary>
	public bool PreProcess3() 
	{
		try
		{                  		
			return true; 
		}
		catch (Exception exx)
		{
                   // Reported under ILBO0013, which the PreProcess3_ hooks reuse.
                   FillMessageObject("ep_ui_prf : PreProcess3()", "ILBO0013", exx.Message);
                   throw new Exception(exx.Message, exx);

		}
	}		


        /// <summary>
        /// Resets the screen's controls. The try block is empty, so calling it leaves everything as
        /// it was and can be repeated any number of times.
        /// </summary>
        public void ResetControls()
        {
            try
            {

                                       
            }
            catch (Exception exx)
            {
                // ILBO0002 is shared with the ResetControls_ hooks. Only the ep_ui_prf prefix in
                // the source text tells this outer method apart from them.
                FillMessageObject("ep_ui_prf : ResetControls()", "ILBO0002", exx.Message);
                throw new Exception(exx.Message, exx);

            }

        }

        /// <summary>
        /// Receives a tab name and a screen XML node and leaves the node unchanged. Nothing is
        /// added to it, whichever tab is named.
        /// </summary>
        public void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            try
            {
                

            }

            catch (Exception exx)
            {
                // The whole node is serialised into the ILBO0016 source text, as in
                // UpdateScreenData.
                FillMessageObject("ep_ui_prf : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Receives a tab name, a task name and a screen XML node and leaves the node unchanged.
        /// </summary>
        public void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            try
            {

               

            }

            catch (Exception exx)
            {
                // The source text quotes the tab name, the task name and the node's full XML,
                // under ILBO0017.
                FillMessageObject("ep_ui_prf : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Returns the display URL for a tab. The result is an empty string for every tab name,
        /// including null.
        /// </summary>
        public string GetDisplayURL(string sTabName)
        {
            try
            {
                return "";

            }

            catch (Exception exx)
            {
                // ILBO0018 identifies the display URL lookup.
                FillMessageObject("ep_ui_prf : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Accepts a named context value and keeps nothing. A later GetContextValue for the same
        /// name does not see it.
        /// </summary>
        public void SetContextValue(string sContextName, object sContextValue)
        {
            try
            {
                
                
            }
            catch (Exception exx)
            {
                // sContextValue is an object, so the concatenation calls its ToString. A null
                // value adds nothing. Unlike the string arguments, this value is not wrapped in
                // quotes in the source text.
                FillMessageObject("ep_ui_prf : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Returns a boxed true for every context name, never null. The GetContextValue_ hooks
        /// below return null instead, so the outer method and its hooks give different answers for
        /// the same name.
        /// </summary>
        public object GetContextValue(string sContextName)
        {
            try
            {
                
                // The bool true is boxed into an object here, so a caller comparing with another
                // reference gets a distinct box rather than a shared instance.
                return true;

            }

            catch (Exception exx)
            {
                // ILBO0014 identifies the context value read.
                FillMessageObject("ep_ui_prf : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        
        #region IIlboCallOut Members

        /// <summary>
        /// Hook for the start of construction, Dictionary overload; returns true. The Constructor_
        /// hooks are the only hooks with a catch that skip FillMessageObject, so a failure in them
        /// queues no message.
        /// </summary>
        public bool Constructor_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                // Wraps and rethrows with the original as InnerException, without reporting it
                // first.
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the hook above, taking the same context items in non-generic
        /// form. The call-out hooks in this region come in such pairs with identical bodies, so a
        /// change to one overload needs the same change to the other.
        /// </summary>
        public bool Constructor_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook after view information is added during construction, Dictionary overload; returns
        /// true and leaves the context items as given.
        /// </summary>
        public bool Constructor_After_AddViewInfo(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-AddViewInfo construction hook; returns true.
        /// </summary>
        public bool Constructor_After_AddViewInfo(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook after controls are initialised during construction, Dictionary overload; returns
        /// true.
        /// </summary>
        public bool Constructor_After_InitializeControls(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-initialisation construction hook; returns true.
        /// </summary>
        public bool Constructor_After_InitializeControls(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of construction, Dictionary overload; returns true and, like the other
        /// Constructor_ hooks, reports nothing on failure.
        /// </summary>
        public bool Constructor_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-construction hook; returns true.
        /// </summary>
        public bool Constructor_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the start of control initialisation. The context items arrive by ref, so
        /// assigning a new collection would replace the caller's variable. This body assigns
        /// nothing, so the caller keeps its own collection.
        /// </summary>
        public void InitializeControls_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // The InitializeControls Start, End and ErrHdlr hooks all share this exact source
                // text and ILBO0001. A queued message therefore shows that initialisation failed
                // but not which hook failed.
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-initialisation hook; empty body.
        /// </summary>
        public void InitializeControls_Start(ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // Same source text and code as the Dictionary overload, so the two overloads are
                // indistinguishable in the message.
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of control initialisation, Dictionary overload; empty body.
        /// </summary>
        public void InitializeControls_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-initialisation hook; empty body.
        /// </summary>
        public void InitializeControls_End(ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for control initialisation, given the failure as ref Exception exx. The body
        /// leaves exx untouched, so the caller's exception variable keeps whatever it held.
        /// </summary>
        public void InitializeControls_ErrHdlr(ref Dictionary<string, object> htContextItems, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxi)
            {
                // The catch variable is named exxi because C# does not allow a local to reuse the
                // name of the parameter exx in the same method.
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exxi.Message);
                throw new Exception(exxi.Message, exxi);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the initialisation error hook; exx is left as passed.
        /// </summary>
        public void InitializeControls_ErrHdlr(ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxi)
            {
                FillMessageObject("acmodmodelnmprmmod : InitializeControls()", "ILBO0001", exxi.Message);
                throw new Exception(exxi.Message, exxi);
            }
        }

        /// <summary>
        /// Hook at the start of resetting controls, Dictionary overload; empty body.
        /// </summary>
        public void ResetControls_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                // The catch variable exxillbo is reported under ILBO0002, the same code as the
                // outer ResetControls. Only the acmodmodelnmprmmod prefix shows that a hook, not
                // the outer method, failed.
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-reset hook; empty body.
        /// </summary>
        public void ResetControls_Start(ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the end of resetting controls, Dictionary overload; empty body.
        /// </summary>
        public void ResetControls_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-reset hook; empty body.
        /// </summary>
        public void ResetControls_End(ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Error hook for the reset, given the failure in exx by ref and leaving it unchanged. The
        /// catch uses exxillbo, so the name does not clash with the parameter.
        /// </summary>
        public void ResetControls_ErrHdlr(ref Dictionary<string, object> htContextItems, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the reset error hook; exx stays as passed.
        /// </summary>
        public void ResetControls_ErrHdlr(ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ResetControls()", "ILBO0002", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of adding view information, Dictionary overload; empty body.
        /// </summary>
        public void AddViewInfo_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // The AddViewInfo hooks all report under ILBO0003 with the same source text,
                // whichever stage failed.
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-AddViewInfo hook; empty body.
        /// </summary>
        public void AddViewInfo_Start(ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook reached once a session manager and context exist. Both arrive by ref, so assigning
        /// to ISManager or ISMContext would change the caller's variables. This body leaves both as
        /// passed.
        /// </summary>
        public void AddViewInfo_After_Context(ref Dictionary<string, object> htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-context AddViewInfo hook; ISManager and ISMContext are
        /// left untouched.
        /// </summary>
        public void AddViewInfo_After_Context(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of adding view information, with the same ref session manager and
        /// context. Nothing is replaced.
        /// </summary>
        public void AddViewInfo_End(ref Dictionary<string, object> htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-AddViewInfo hook; empty body.
        /// </summary>
        public void AddViewInfo_End(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for AddViewInfo, taking the session objects and the failure by ref and
        /// changing none of them.
        /// </summary>
        public void AddViewInfo_ErrHdlr(ref Dictionary<string, object> htContextItems, ref ISessionManager ISManager, ref IContext ISMContext, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxi)
            {
                // exxi avoids a clash with the exx parameter; the report still uses ILBO0003.
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exxi.Message);
                throw new Exception(exxi.Message, exxi);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the AddViewInfo error hook; empty body.
        /// </summary>
        public void AddViewInfo_ErrHdlr(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext, ref Exception exx)
        {
            try
            {

            }
            catch (Exception exxi)
            {
                FillMessageObject("acmodmodelnmprmmod : AddViewInfo()", "ILBO0003", exxi.Message);
                throw new Exception(exxi.Message, exxi);
            }
        }

        /// <summary>
        /// Hook at the start of a control lookup. sControlID arrives by ref, so a hook could
        /// rewrite the ID in the caller's variable. This one leaves it as passed and returns null.
        /// </summary>
        public IControl GetControl_Start(ref Dictionary<string, object> htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                // The ILBO0004 source text quotes the ID as it stands when the catch runs, which
                // for a ref parameter is the caller's current value.
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-lookup hook; returns null.
        /// </summary>
        public IControl GetControl_Start(ref Hashtable htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a control lookup, Dictionary overload; returns null and leaves
        /// sControlID unchanged.
        /// </summary>
        public IControl GetControl_End(ref Dictionary<string, object> htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-lookup hook; returns null.
        /// </summary>
        public IControl GetControl_End(ref Hashtable htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a control lookup, given the failure by ref in exx. It returns null and
        /// does not touch exx.
        /// </summary>
        public IControl GetControl_ErrHdlr(ref Dictionary<string, object> htContextItems, ref string sControlID, ref Exception exx)
        {
            try
            {
                return null;
            }
            catch (Exception exxillbo)
            {
                // exxillbo is used because exx already names the parameter; the report code stays
                // ILBO0004.
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the lookup error hook; returns null.
        /// </summary>
        public IControl GetControl_ErrHdlr(ref Hashtable htContextItems, ref string sControlID, ref Exception exx)
        {
            try
            {
                return null;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of a data item read. Link, item name and instance all arrive by ref,
        /// so assigning to any of them would change the caller's variables. This one returns an
        /// empty string and changes nothing.
        /// </summary>
        public string GetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception exx)
            {
                // Example: sLinkID "L1", sDataItemName "qty" and nInstance 2 give
                // acmodmodelnmprmmod : GetDataItem(sLinkID = "L1", sDataItemName = "qty",
                // nInstance = 2) under ILBO0005.
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-read hook; returns an empty string.
        /// </summary>
        public string GetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a data item read, Dictionary overload; returns an empty string.
        /// </summary>
        public string GetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-read hook; returns an empty string.
        /// </summary>
        public string GetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a data item read, given the failure in exx. It returns an empty string,
        /// not null, and leaves exx as passed.
        /// </summary>
        public string GetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Dictionary<string, object> htContextItems, ref Exception exx)
        {
            try
            {
                return "";
            }
            catch (Exception exxillbo)
            {
                // Reported under ILBO0005 with the catch variable exxillbo, since exx is taken by
                // the parameter.
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the read error hook; returns an empty string.
        /// </summary>
        public string GetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
                return "";
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of an instance count query; returns 1, matching the outer
        /// GetDataItemInstances.
        /// </summary>
        public long GetDataItemInstances_Start(ref string sLinkID, ref string sDataItemName, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception exx)
            {
                // ILBO0006 and the quoted link and item names, as in the outer method but with the
                // hook prefix.
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-count hook; returns 1.
        /// </summary>
        public long GetDataItemInstances_Start(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of an instance count query; returns 1.
        /// </summary>
        public long GetDataItemInstances_End(ref string sLinkID, ref string sDataItemName, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-count hook; returns 1.
        /// </summary>
        public long GetDataItemInstances_End(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for an instance count query. It returns 1 rather than 0 and leaves exx
        /// unchanged.
        /// </summary>
        public long GetDataItemInstances_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref Dictionary<string, object> htContextItems, ref Exception exx)
        {
            try
            {
                return 1;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the count error hook; returns 1.
        /// </summary>
        public long GetDataItemInstances_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
                return 1;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the start of a data item write. sValue arrives by ref alongside the item's
        /// identity, so assigning to it would change the caller's variable. This body leaves the
        /// value as passed.
        /// </summary>
        public void SetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // The value being written is quoted into the ILBO0007 source text, as in the outer
                // SetDataItem.
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-write hook; empty body.
        /// </summary>
        public void SetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a data item write, Dictionary overload; empty body.
        /// </summary>
        public void SetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-write hook; empty body.
        /// </summary>
        public void SetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a data item write. Here the incoming exception parameter is named ex, so
        /// the catch can use exx without a name clash.
        /// </summary>
        public void SetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // Reports the inner failure under ILBO0007; the ex parameter is not part of the
                // message.
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the write error hook; ex stays as passed.
        /// </summary>
        public void SetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Two-parameter hook overload of GetVariable, taking the name by ref plus context items.
        /// Like the one-argument IILBO GetVariable, which it does not call, it returns null.
        /// </summary>
        public IGlobalVariable GetVariable(ref string sVariable, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                // ILBO0008 identifies the variable lookup.
                FillMessageObject("acmodmodelnmprmmod : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the variable lookup hook; returns null.
        /// </summary>
        public IGlobalVariable GetVariable(ref string sVariable, ref Hashtable htContextItems)
        {
            try
            {
                return null;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the start of running a task; returns true with an empty sTargetURL and leaves
        /// the context items as given.
        /// </summary>
        public bool PerformTask_Start(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems)
        {
            // Assigned before the try so that both the return true and the return false in the
            // catch satisfy the out rule.
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                // Returns false instead of rethrowing. A failure here reaches the caller only as a
                // false result plus the message queued just above.
                return false;

            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-task hook; same out assignment and same
        /// false-on-failure path.
        /// </summary>
        public bool PerformTask_Start(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Task hook reached once the context exists. It receives context, session manager,
        /// message, screen launcher and data broker by ref, so assigning any of them would change
        /// the caller's variables. This one returns true and changes nothing.
        /// </summary>
        public bool PerformTask_After_Context(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                // Same ILBO0009 source text as every other PerformTask hook, so the queued message
                // does not name the stage.
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-context task hook; returns true.
        /// </summary>
        public bool PerformTask_After_Context(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Task hook reached before a service runs, with the same ref objects. Returning true and
        /// leaving sTargetURL empty is its whole effect.
        /// </summary>
        public bool PerformTask_Before_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Hashtable counterpart of the pre-service task hook; returns true.
        /// </summary>
        public bool PerformTask_Before_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Task hook reached after a service runs. It also gets bServiceResult by ref, which it
        /// neither reads nor changes, so the caller's result stays as it was.
        /// </summary>
        public bool PerformTask_After_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref Boolean bServiceResult)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-service task hook; bServiceResult is left untouched.
        /// </summary>
        public bool PerformTask_After_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref Boolean bServiceResult)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;

            }
        }

        /// <summary>
        /// Task hook at the end of the operation. It has the same parameters as the post-service
        /// hook and returns true.
        /// </summary>
        public bool PerformTask_End(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref Boolean bServiceResult)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-task hook; returns true.
        /// </summary>
        public bool PerformTask_End(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref Boolean bServiceResult)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;
            }
        }

        /// <summary>
        /// Error hook for a task. It returns true, gives an empty sTargetURL and leaves ex as the
        /// caller passed it.
        /// </summary>
        public bool PerformTask_ErrHdlr(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                // Only if this handler itself fails does it return false, after queuing its own
                // ILBO0009 message.
                return false;
            }
        }

        /// <summary>
        /// Hashtable counterpart of the task error hook; returns true.
        /// </summary>
        public bool PerformTask_ErrHdlr(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref Exception ex)
        {
            sTargetURL = "";

            try
            {
                return true;

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", exx.Message);

                return false;
            }
        }

        /// <summary>
        /// Hook at the start of a screen data update. The tab name and the node arrive by ref, so
        /// assigning to either would change the caller's variables. This body leaves both as they
        /// were.
        /// </summary>
        public void UpdateScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // Serialises the node's full XML into the ILBO0010 text, as the outer
                // UpdateScreenData does.
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-update hook; empty body.
        /// </summary>
        public void UpdateScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook named for the point where the update branches on the tab name, Dictionary overload.
        /// The body does nothing with the tab or node.
        /// </summary>
        public void UpdateScreenData_Inside_SelectCase_TabName(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the tab-branch update hook; empty body.
        /// </summary>
        public void UpdateScreenData_Inside_SelectCase_TabName(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a screen data update, Dictionary overload; empty body.
        /// </summary>
        public void UpdateScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-update hook; empty body.
        /// </summary>
        public void UpdateScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a screen data update, given the failure in ex by ref and leaving it
        /// unchanged.
        /// </summary>
        public void UpdateScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the update error hook; empty body.
        /// </summary>
        public void UpdateScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the start of PreProcess1; returns true. PreProcess1 has only Start, End and
        /// ErrHdlr hooks, while PreProcess2 and PreProcess3 also have an After_ExecuteService hook.
        /// </summary>
        public bool PreProcess1_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                // ILBO0011, shared with the outer PreProcess1.
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-PreProcess1 hook; returns true.
        /// </summary>
        public bool PreProcess1_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hook at the end of PreProcess1; returns true.
        /// </summary>
        public bool PreProcess1_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-PreProcess1 hook; returns true.
        /// </summary>
        public bool PreProcess1_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Error hook for PreProcess1. It returns true and leaves ex unchanged.
        /// </summary>
        public bool PreProcess1_ErrHdlr(ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the PreProcess1 error hook; returns true.
        /// </summary>
        public bool PreProcess1_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess1()", "ILBO0011", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the start of PreProcess2; returns true.
        /// </summary>
        public bool PreProcess2_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-PreProcess2 hook; returns true.
        /// </summary>
        public bool PreProcess2_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// PreProcess2 hook reached after a service runs. Unlike the PerformTask equivalent, it
        /// gets no service result or session objects, only the context items.
        /// </summary>
        public bool PreProcess2_After_ExecuteService(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                // This hook names its catch variable exxillbo although no parameter would clash;
                // the report is still ILBO0012.
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }

        }

        /// <summary>
        /// Hashtable counterpart of the post-service PreProcess2 hook; returns true.
        /// </summary>
        public bool PreProcess2_After_ExecuteService(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the end of PreProcess2; returns true.
        /// </summary>
        public bool PreProcess2_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-PreProcess2 hook; returns true.
        /// </summary>
        public bool PreProcess2_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Error hook for PreProcess2. It returns true and leaves ex unchanged.
        /// </summary>
        public bool PreProcess2_ErrHdlr(ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the PreProcess2 error hook; returns true.
        /// </summary>
        public bool PreProcess2_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess2()", "ILBO0012", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the start of PreProcess3; returns true.
        /// </summary>
        public bool PreProcess3_Start(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                // ILBO0013, shared with the outer PreProcess3.
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-PreProcess3 hook; returns true.
        /// </summary>
        public bool PreProcess3_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// PreProcess3 hook reached after a service runs, with only the context items; returns
        /// true.
        /// </summary>
        public bool PreProcess3_After_ExecuteService(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the post-service PreProcess3 hook; returns true.
        /// </summary>
        public bool PreProcess3_After_ExecuteService(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the end of PreProcess3; returns true.
        /// </summary>
        public bool PreProcess3_End(ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-PreProcess3 hook; returns true.
        /// </summary>
        public bool PreProcess3_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exx.Message);
                throw new Exception(exx.Message, exx);

            }
        }

        /// <summary>
        /// Error hook for PreProcess3. It returns true and leaves ex unchanged.
        /// </summary>
        public bool PreProcess3_ErrHdlr(ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hashtable counterpart of the PreProcess3 error hook; returns true.
        /// </summary>
        public bool PreProcess3_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : PreProcess3()", "ILBO0013", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }

        /// <summary>
        /// Hook at the start of a context value read. It returns null for every name, whereas the
        /// outer GetContextValue returns true.
        /// </summary>
        public object GetContextValue_Start(ref string sContextName, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                // ILBO0014 with the context name quoted.
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-context-read hook; returns null.
        /// </summary>
        public object GetContextValue_Start(ref string sContextName, ref Hashtable htContextItems)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a context value read; returns null.
        /// </summary>
        public object GetContextValue_End(ref string sContextName, ref Dictionary<string, object> htContextItems)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-context-read hook; returns null.
        /// </summary>
        public object GetContextValue_End(ref string sContextName, ref Hashtable htContextItems)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a context value read. It returns null and leaves ex unchanged.
        /// </summary>
        public object GetContextValue_ErrHdlr(ref string sContextName, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the context-read error hook; returns null.
        /// </summary>
        public object GetContextValue_ErrHdlr(ref string sContextName, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return null;
            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the start of a context value write. The value arrives as ref object, so
        /// assigning to it would change the caller's variable. This body leaves it as passed.
        /// </summary>
        public void SetContextValue_Start(ref string sContextName, ref object sContextValue, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                // The value is formatted with ToString and left unquoted, as in the outer
                // SetContextValue, under ILBO0015.
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-context-write hook; empty body.
        /// </summary>
        public void SetContextValue_Start(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a context value write, Dictionary overload; empty body.
        /// </summary>
        public void SetContextValue_End(ref string sContextName, ref object sContextValue, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-context-write hook; empty body.
        /// </summary>
        public void SetContextValue_End(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a context value write, given the failure in ex and leaving it unchanged.
        /// </summary>
        public void SetContextValue_ErrHdlr(ref string sContextName, ref object sContextValue, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the context-write error hook; empty body.
        /// </summary>
        public void SetContextValue_ErrHdlr(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the start of screen data retrieval. The ref node is neither replaced nor
        /// modified.
        /// </summary>
        public void GetScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }

            catch (Exception exx)
            {
                // Serialises the node's XML into the ILBO0016 text, as the outer GetScreenData
                // does.
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the start-of-retrieval hook; empty body.
        /// </summary>
        public void GetScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of screen data retrieval, Dictionary overload; empty body.
        /// </summary>
        public void GetScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems)
        {
            try
            {

            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the end-of-retrieval hook; empty body.
        /// </summary>
        public void GetScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for screen data retrieval. The catch is named exxillbo, and ex is left as
        /// passed.
        /// </summary>
        public void GetScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            try
            {

            }

            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hashtable counterpart of the retrieval error hook; empty body.
        /// </summary>
        public void GetScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {

            }

            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of task data retrieval. It takes no context items, so it has no
        /// Dictionary and Hashtable pair.
        /// </summary>
        public void GetTaskData_Start(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
        {
            try
            {

            }

            catch (Exception exx)
            {
                // ILBO0017 with tab name, task name and the node's full XML.
                FillMessageObject("acmodmodelnmprmmod : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of task data retrieval; empty body, with tab, task and node left as
        /// passed.
        /// </summary>
        public void GetTaskData_End(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
        {
            try
            {

            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for task data retrieval; ex is left unchanged.
        /// </summary>
        public void GetTaskData_ErrHdlr(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo, ref Exception ex)
        {
            try
            {

            }

            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of a display URL lookup. It takes only the tab name by ref and returns
        /// an empty string.
        /// </summary>
        public string GetDisplayURL_Start(ref string sTabName)
        {
            try
            {
                return "";

            }

            catch (Exception exx)
            {
                // ILBO0018, shared with the outer GetDisplayURL.
                FillMessageObject("acmodmodelnmprmmod : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a display URL lookup; returns an empty string.
        /// </summary>
        public string GetDisplayURL_End(ref string sTabName)
        {
            try
            {
                return "";

            }

            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Error hook for a display URL lookup. It returns an empty string and leaves ex unchanged.
        /// </summary>
        public string GetDisplayURL_ErrHdlr(ref string sTabName, ref Exception ex)
        {
            try
            {
                return "";

            }

            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", exxillbo.Message);
                throw new Exception(exxillbo.Message, exxillbo);
            }
        }

        /// <summary>
        /// Hook at the start of a service call. It gets only the service name by ref and returns
        /// true.
        /// </summary>
        public bool ExecuteService_Start(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                // ILBO0019 is used only by the ExecuteService hooks in this class, with the
                // service name quoted.
                FillMessageObject("acmodmodelnmprmmod : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }

        /// <summary>
        /// Hook at the end of a service call; returns true and leaves sServiceName as passed.
        /// </summary>
        public bool ExecuteService_End(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("acmodmodelnmprmmod : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exx.Message);
                throw new Exception(exx.Message, exx);
            }

        }

        /// <summary>
        /// Error hook for a service call. It returns true and leaves ex unchanged.
        /// </summary>
        public bool ExecuteService_ErrHdlr(ref string sServiceName, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exxillbo)
            {
                FillMessageObject("acmodmodelnmprmmod : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exxillbo.Message);

                // Rethrows with the caught exception as InnerException after queuing the ILBO0019
                // message.
                throw new Exception(exxillbo.Message, exxillbo);

            }
        }


        #endregion

        /// <summary>
        /// This procedure will Fills the messages object and returns the same
        /// </summary>
        /// <param name="sMethod">Source of the Issue</param>
        /// <param name="sErrNumber">Error Number</param>
        /// <param name="sErrMessage">Error Message</param>
        public void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
        {
            // Any exception inside is swallowed by the empty catch below. Reporting therefore
            // never replaces the caller's error, and the throw or return false that follows each
            // call always runs.
            try
            {
                // Reads the session manager stored under the key SessionManager in the current
                // request's session. With no current HttpContext or session this line throws, and
                // the catch absorbs it. A missing entry casts to null and fails on the next line
                // instead, and an entry of another type raises InvalidCastException.
                ISessionManager iSMSession = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                // Adds the message with the error code first, the message text second and the
                // source description third. The last two arguments are the same fixed values on
                // every call.
                iSMSession.GetMessageObject().AddMessage(sErrNumber, sErrMessage,sMethod,"","5");
            }
            catch (Exception)
            {
                                 
            }

        }

        #region RC2.0 Async Support
        /// <summary>
        /// Start hook for the asynchronous task path, taking the callback and request state. Like
        /// every method in this region it has no try/catch, so an exception here would propagate
        /// without a FillMessageObject entry.
        /// </summary>
        public bool BeginPerformTask_Start(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems)
        {
            return true;
        }

        /// <summary>
        /// End hook for beginning an asynchronous task; returns true. This region has only
        /// Dictionary overloads, with no Hashtable pairs.
        /// </summary>
        public bool BeginPerformTask_End(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems)
        {
            return true;
        }

        /// <summary>
        /// First hook when an asynchronous task completes. It receives only the IAsyncResult and
        /// returns true.
        /// </summary>
        public bool EndPerformTask_Start(IAsyncResult ar)
        {
            return true;
        }

        /// <summary>
        /// Final hook for a completed asynchronous task, with the session objects and
        /// bServiceResult by ref. It changes none of them and returns true.
        /// </summary>
        public bool EndPerformTask_End(IAsyncResult ar, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
        {
            return true;
        }   
     
        /// <summary>
        /// Asynchronous-start hook reached once the context exists, with the same ref session
        /// objects as the synchronous version; returns true.
        /// </summary>
        public bool BeginPerformTask_After_Context(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            return true;
        }

        /// <summary>
        /// Asynchronous-start hook reached before the service runs; returns true and assigns none
        /// of its ref arguments.
        /// </summary>
        public bool BeginPerformTask_Before_ExecuteService(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            return true;
        }    

        /// <summary>
        /// Completion hook reached after the service runs. bServiceResult is passed by ref and left
        /// unchanged.
        /// </summary>
        public bool EndPerformTask_After_ExecuteService(IAsyncResult ar, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
        {
            return true;        
        }

        /// <summary>
        /// Error hook for asynchronous completion. It returns true and leaves ex as passed.
        /// </summary>
        public bool EndPerformTask_ErrHdlr(IAsyncResult ar, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            return true;
        }
     
        /// <summary>
        /// Completion hook reached once the context exists; returns true.
        /// </summary>
        public bool EndPerformTask_After_Context(IAsyncResult ar, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            return true;
        }       

        /// <summary>
        /// Error hook for starting an asynchronous task. It returns true and leaves ex unchanged.
        /// </summary>
        public bool BeginPerformTask_ErrHdlr(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems, ref Exception ex)
        {
            return true;
        }

        /// <summary>
        /// Start hook for an asynchronous service call, taking the callback and request state;
        /// returns true.
        /// </summary>
        public bool BeginExecuteService_Start(AsyncCallback cb, VWRequestState reqState)
        {
            return true;
        }
    
        /// <summary>
        /// End hook for an asynchronous service call. The IAsyncResult arrives by ref and is not
        /// replaced.
        /// </summary>
        public bool EndExecuteService_End(ref IAsyncResult ar)
        {
            return true;        
        }

        /// <summary>
        /// Error hook for starting an asynchronous service call; returns true and leaves ex
        /// unchanged.
        /// </summary>
        public bool BeginExecuteService_ErrHdlr(AsyncCallback cb, VWRequestState reqState, ref Exception ex)
        {
            return true;
        }

        /// <summary>
        /// Error hook for completing an asynchronous service call. Both ar and ex are left as
        /// passed.
        /// </summary>
        public bool EndExecuteService_ErrHdlr(ref IAsyncResult ar, ref Exception ex)
        {
            return true;
        }

        /// <summary>
        /// Asynchronous-start hook reached after the service runs, with bServiceResult by ref. It
        /// changes nothing and returns true.
        /// </summary>
        public bool BeginPerformTask_After_ExecuteService(AsyncCallback cb, VWRequestState reqState, ref Dictionary<string, object> htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref Boolean bServiceResult)
        {
            return true;
        }       
        #endregion        

    }
}
