/// <summary>
/// Wraps a native menu widget with a visibility flag and the ability to move a child to a given
/// position among its siblings. Construction, pointer handling and disposal follow the same steps
/// as the other widget wrappers, with errors from the constructors rethrown from
/// SWIGPendingException.
/// </summary>
public class vrWidgetMenu : vrWidget {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal vrWidgetMenu(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidgetMenu_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidgetMenu obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrWidgetMenu() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before the delete, so the native menu is deleted at most once and
        // vrWidget.Dispose skips its own delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidgetMenu(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A null parent becomes a zero pointer through vrWidget.getCPtr.
  /// </summary>
  public vrWidgetMenu(string iName, vrWidget iParent, string iLabel) : this(QuaviTraPINVOKE.new_vrWidgetMenu__SWIG_0(iName, vrWidget.getCPtr(iParent), iLabel), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetMenu(string iName, vrWidget iParent) : this(QuaviTraPINVOKE.new_vrWidgetMenu__SWIG_1(iName, vrWidget.getCPtr(iParent)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetMenu(string iName) : this(QuaviTraPINVOKE.new_vrWidgetMenu__SWIG_2(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVisible(bool iVisible) {
    QuaviTraPINVOKE.vrWidgetMenu_SetVisible(swigCPtr, iVisible);
  }

  public bool IsVisible() {
    bool ret = QuaviTraPINVOKE.vrWidgetMenu_IsVisible(swigCPtr);
    return ret;
  }

  public void SetChildIndex(vrWidget iWidget, uint iIndex) {
    // The child is passed through vrWidget.getCPtr, so any widget subclass can be repositioned.
    // The unsigned index cannot express a negative position.
    QuaviTraPINVOKE.vrWidgetMenu_SetChildIndex(swigCPtr, vrWidget.getCPtr(iWidget), iIndex);
  }
}
