/// <summary>
/// Wraps a native button widget that can carry a label and a command, and that code can fire with
/// Trigger. Each public constructor creates an owned native button, optionally attached to a parent
/// through vrWidget.getCPtr, and rethrows any error recorded in SWIGPendingException.
/// </summary>
public class vrWidgetButton : vrWidget {
  /// <summary>
  /// The button's own native pointer, used for Trigger and deletion, while vrWidget keeps the
  /// upcast pointer separately.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  internal vrWidgetButton(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidgetButton_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidgetButton obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~vrWidgetButton() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Ownership is dropped before the delete, so when vrWidget.Dispose runs next it sees the
        // flag false and only resets its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidgetButton(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  /// <summary>
  /// A null parent or null command becomes a zero pointer through getCPtr rather than throwing
  /// here.
  /// </summary>
  public vrWidgetButton(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand) : this(QuaviTraPINVOKE.new_vrWidgetButton__SWIG_0(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetButton(string iName, vrWidget iParent, string iLabel) : this(QuaviTraPINVOKE.new_vrWidgetButton__SWIG_1(iName, vrWidget.getCPtr(iParent), iLabel), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetButton(string iName, vrWidget iParent) : this(QuaviTraPINVOKE.new_vrWidgetButton__SWIG_2(iName, vrWidget.getCPtr(iParent)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetButton(string iName) : this(QuaviTraPINVOKE.new_vrWidgetButton__SWIG_3(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Trigger() {
    QuaviTraPINVOKE.vrWidgetButton_Trigger(swigCPtr);
  }

}
