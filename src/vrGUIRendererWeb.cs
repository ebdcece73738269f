/*
 * Specializes the GUI renderer to work with a web view. The view can be given at construction or
 * later through SetWebView, and is read back with GetWebView. The class keeps its own handle to
 * the native object alongside the one its base holds from the upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

public class vrGUIRendererWeb : vrGUIRenderer {
  private HandleRef swigCPtr;

  internal vrGUIRendererWeb(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrGUIRendererWeb_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrGUIRendererWeb obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrGUIRendererWeb() {
    Dispose();
  }

  /// <summary>
  /// Runs before the base Dispose. The ownership flag cleared here keeps the base from deleting the
  /// native object again, and the base then clears its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrGUIRendererWeb(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrGUIRendererWeb(string iName, vrWebView iWebView) : this(MiddleVRPINVOKE.new_vrGUIRendererWeb__SWIG_0(iName, vrWebView.getCPtr(iWebView)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrGUIRendererWeb(string iName) : this(MiddleVRPINVOKE.new_vrGUIRendererWeb__SWIG_1(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWebView GetWebView() {
    IntPtr cPtr = MiddleVRPINVOKE.vrGUIRendererWeb_GetWebView(swigCPtr);
    // The returned view does not own the native web view, so disposing it leaves that object in
    // place.
    vrWebView ret = (cPtr == IntPtr.Zero) ? null : new vrWebView(cPtr, false);
    return ret;
  }

  public void SetWebView(vrWebView iImage) {
    MiddleVRPINVOKE.vrGUIRendererWeb_SetWebView(swigCPtr, vrWebView.getCPtr(iImage));
  }

}
