/// <summary>
/// Wraps a native colour picker widget whose value is a vrVec4. The constructors optionally take a
/// parent, label, command and starting colour. SetColor passes the caller's vector by pointer and
/// rethrows any recorded error. GetColor wraps the returned pointer with ownership, so disposing
/// that vrVec4 deletes the native value it refers to. Disposal follows the same order as the other
/// widgets: this pointer is released first, then vrWidget.Dispose runs.
/// </summary>
public class vrWidgetColorPicker : vrWidget {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  internal vrWidgetColorPicker(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidgetColorPicker_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidgetColorPicker obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~vrWidgetColorPicker() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Clearing ownership before the delete means vrWidget.Dispose, called below, finds the
        // flag false and deletes nothing more.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidgetColorPicker(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  /// <summary>
  /// Each of the five constructors drops one more trailing argument. The starting colour is passed
  /// by pointer, so a null vrVec4 arrives as a zero pointer.
  /// </summary>
  public vrWidgetColorPicker(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand, vrVec4 iDefaultValue) : this(QuaviTraPINVOKE.new_vrWidgetColorPicker__SWIG_0(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand), vrVec4.getCPtr(iDefaultValue)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetColorPicker(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand) : this(QuaviTraPINVOKE.new_vrWidgetColorPicker__SWIG_1(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetColorPicker(string iName, vrWidget iParent, string iLabel) : this(QuaviTraPINVOKE.new_vrWidgetColorPicker__SWIG_2(iName, vrWidget.getCPtr(iParent), iLabel), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetColorPicker(string iName, vrWidget iParent) : this(QuaviTraPINVOKE.new_vrWidgetColorPicker__SWIG_3(iName, vrWidget.getCPtr(iParent)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetColorPicker(string iName) : this(QuaviTraPINVOKE.new_vrWidgetColorPicker__SWIG_4(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null iColor becomes a zero pointer, and any error the native call records is rethrown after
  /// it returns.
  /// </summary>
  public void SetColor(vrVec4 iColor) {
    QuaviTraPINVOKE.vrWidgetColorPicker_SetColor(swigCPtr, vrVec4.getCPtr(iColor));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrVec4 GetColor() {
    // Unlike the lookups in vrWidget, this wrapper owns its pointer, so the caller is responsible
    // for disposing the returned vector.
    vrVec4 ret = new vrVec4(QuaviTraPINVOKE.vrWidgetColorPicker_GetColor(swigCPtr), true);
    return ret;
  }

}
