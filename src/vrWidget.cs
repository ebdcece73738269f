/// <summary>
/// Wraps a native widget node with a label, a parent, ordered children and a list of commands,
/// forwarding each operation to QuaviTraPINVOKE with the pointer in swigCPtr. Lookups return null
/// for a zero pointer and otherwise a new wrapper without ownership. Several wrappers can therefore
/// point at one native widget, and disposing them deletes nothing. This class has no public
/// constructor, so callers obtain widgets through subclasses or lookups. Only the name-based
/// lookups and SetLabel check SWIGPendingException and rethrow.
/// </summary>
public class vrWidget : vrObject {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  /// <summary>
  /// The base class receives the pointer converted by vrWidget_SWIGUpcast, while swigCPtr keeps the
  /// pointer every vrWidget call passes.
  /// </summary>
  internal vrWidget(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidget obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~vrWidget() {
    Dispose();
  }
  
  public override void Dispose() {
    // Subclasses call this method after clearing their own ownership flag, so for them the delete
    // here is skipped and only the handle is reset.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the native widget is deleted at most once
          // even if the finalizer reaches Dispose again.
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidget(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    /// <summary>
    /// Lets a vrGUIRendererWeb be used wherever a widget is expected by substituting its root
    /// widget. The argument is dereferenced, so it must not be null.
    /// </summary>
    public static implicit operator vrWidget(vrGUIRendererWeb iGUIRendererWeb) {
        return iGUIRendererWeb.GetWidgetRoot();
    }
  public string GetLabel() {
    string ret = QuaviTraPINVOKE.vrWidget_GetLabel(swigCPtr);
    return ret;
  }

  public void SetLabel(string iLabel) {
    QuaviTraPINVOKE.vrWidget_SetLabel(swigCPtr, iLabel);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsParentRoot() {
    bool ret = QuaviTraPINVOKE.vrWidget_IsParentRoot(swigCPtr);
    return ret;
  }

  public vrWidget GetParent() {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetParent(swigCPtr);
    // The parent is wrapped without ownership, so disposing the returned wrapper does not delete
    // the native parent.
    vrWidget ret = (cPtr == System.IntPtr.Zero) ? null : new vrWidget(cPtr, false);
    return ret;
  }

  public void SetParent(vrWidget iParent) {
    QuaviTraPINVOKE.vrWidget_SetParent__SWIG_0(swigCPtr, vrWidget.getCPtr(iParent));
  }

  public void SetParent(vrWidget iParent, bool iAddToParent) {
    QuaviTraPINVOKE.vrWidget_SetParent__SWIG_1(swigCPtr, vrWidget.getCPtr(iParent), iAddToParent);
  }

  public void AddChild(vrWidget iChild) {
    QuaviTraPINVOKE.vrWidget_AddChild__SWIG_0(swigCPtr, vrWidget.getCPtr(iChild));
  }

  /// <summary>
  /// iSetParent is forwarded as given. The one-argument overload calls a separate entry point,
  /// which decides the parent link on its own.
  /// </summary>
  public void AddChild(vrWidget iChild, bool iSetParent) {
    QuaviTraPINVOKE.vrWidget_AddChild__SWIG_1(swigCPtr, vrWidget.getCPtr(iChild), iSetParent);
  }

  public void RemoveChild(vrWidget iChild) {
    QuaviTraPINVOKE.vrWidget_RemoveChild(swigCPtr, vrWidget.getCPtr(iChild));
  }

  public void RemoveAllChildren() {
    QuaviTraPINVOKE.vrWidget_RemoveAllChildren(swigCPtr);
  }

  public vrWidget GetChild(string iName) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetChild__SWIG_0(swigCPtr, iName);
    vrWidget ret = (cPtr == System.IntPtr.Zero) ? null : new vrWidget(cPtr, false);
    // The pointer is wrapped before the error check, so if a failure is pending the exception is
    // thrown and the wrapper without ownership is simply dropped.
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public vrWidget GetChild(uint iIndex) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetChild__SWIG_1(swigCPtr, iIndex);
    // Index lookups skip the pending-error check; they return null only when native code gives
    // back a zero pointer.
    vrWidget ret = (cPtr == System.IntPtr.Zero) ? null : new vrWidget(cPtr, false);
    return ret;
  }

  public vrWidget GetChildByIndex(uint iIndex) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetChildByIndex(swigCPtr, iIndex);
    vrWidget ret = (cPtr == System.IntPtr.Zero) ? null : new vrWidget(cPtr, false);
    return ret;
  }

  public uint GetChildrenNb() {
    uint ret = QuaviTraPINVOKE.vrWidget_GetChildrenNb(swigCPtr);
    return ret;
  }

  public vrCommandBase GetCommand(string iName) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetCommand__SWIG_0(swigCPtr, iName);
    // The command is wrapped without ownership, so disposing it leaves the command in this
    // widget's list intact.
    vrCommandBase ret = (cPtr == System.IntPtr.Zero) ? null : new vrCommandBase(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public vrCommandBase GetCommand(uint iIndex) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetCommand__SWIG_1(swigCPtr, iIndex);
    vrCommandBase ret = (cPtr == System.IntPtr.Zero) ? null : new vrCommandBase(cPtr, false);
    return ret;
  }

  public vrCommandBase GetCommandByIndex(uint iIndex) {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWidget_GetCommandByIndex(swigCPtr, iIndex);
    vrCommandBase ret = (cPtr == System.IntPtr.Zero) ? null : new vrCommandBase(cPtr, false);
    return ret;
  }

  public uint GetCommandsNb() {
    uint ret = QuaviTraPINVOKE.vrWidget_GetCommandsNb(swigCPtr);
    return ret;
  }

  public void AddCommand(vrCommandBase iCommand) {
    QuaviTraPINVOKE.vrWidget_AddCommand(swigCPtr, vrCommandBase.getCPtr(iCommand));
  }

  public void RemoveCommand(vrCommandBase iCommand) {
    QuaviTraPINVOKE.vrWidget_RemoveCommand(swigCPtr, vrCommandBase.getCPtr(iCommand));
  }

  public void ExecuteCommands() {
    QuaviTraPINVOKE.vrWidget_ExecuteCommands(swigCPtr);
  }

}
