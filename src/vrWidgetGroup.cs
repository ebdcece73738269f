/// <summary>
/// Wraps a native group widget created with a name and an optional parent and label. Beyond
/// vrWidget it adds only its own constructors and the handling of its own pointer.
/// </summary>
public class vrWidgetGroup : vrWidget {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  internal vrWidgetGroup(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidgetGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidgetGroup obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~vrWidgetGroup() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Ownership is cleared before the delete, so the following vrWidget.Dispose only resets
        // its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidgetGroup(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  /// <summary>
  /// The parent goes through vrWidget.getCPtr, so any widget subclass can be passed, and null
  /// becomes a zero pointer.
  /// </summary>
  public vrWidgetGroup(string iName, vrWidget iParent, string iLabel) : this(QuaviTraPINVOKE.new_vrWidgetGroup__SWIG_0(iName, vrWidget.getCPtr(iParent), iLabel), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetGroup(string iName, vrWidget iParent) : this(QuaviTraPINVOKE.new_vrWidgetGroup__SWIG_1(iName, vrWidget.getCPtr(iParent)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetGroup(string iName) : this(QuaviTraPINVOKE.new_vrWidgetGroup__SWIG_2(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

}
