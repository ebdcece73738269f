/*
 * Wraps a native GUI renderer that maps widgets to widget renderers and is driven through Create,
 * Update, PostFrameUpdate and Destroy, each passed directly to native code with the stored
 * pointer. A readiness flag is set and read on the native side. The wrappers it hands back for a
 * widget's renderer and for the root widget do not own their objects, so disposing them does not
 * delete the native objects.
 */
using System;
using System.Runtime.InteropServices;

public class vrGUIRenderer : vrObject {
  private HandleRef swigCPtr;

  internal vrGUIRenderer(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrGUIRenderer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrGUIRenderer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrGUIRenderer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrGUIRenderer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Null arguments reach the native side as null pointers through getCPtr.
  /// </summary>
  public virtual void SetWidgetRenderer(vrWidget iWidget, SWIGTYPE_p_MiddleVR__vrWidgetRenderer iWidgetRenderer) {
    MiddleVRPINVOKE.vrGUIRenderer_SetWidgetRenderer(swigCPtr, vrWidget.getCPtr(iWidget), SWIGTYPE_p_MiddleVR__vrWidgetRenderer.getCPtr(iWidgetRenderer));
  }

  public SWIGTYPE_p_MiddleVR__vrWidgetRenderer GetWidgetRenderer(vrWidget iWidget) {
    IntPtr cPtr = MiddleVRPINVOKE.vrGUIRenderer_GetWidgetRenderer(swigCPtr, vrWidget.getCPtr(iWidget));
    // A zero pointer from the native lookup becomes null, so callers check the result before use.
    // Any other wrapper made here is created without ownership.
    SWIGTYPE_p_MiddleVR__vrWidgetRenderer ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_MiddleVR__vrWidgetRenderer(cPtr, false);
    return ret;
  }

  public vrWidget GetWidgetRoot() {
    IntPtr cPtr = MiddleVRPINVOKE.vrGUIRenderer_GetWidgetRoot(swigCPtr);
    vrWidget ret = (cPtr == IntPtr.Zero) ? null : new vrWidget(cPtr, false);
    return ret;
  }

  public virtual void Create() {
    MiddleVRPINVOKE.vrGUIRenderer_Create(swigCPtr);
  }

  public virtual void Update() {
    MiddleVRPINVOKE.vrGUIRenderer_Update(swigCPtr);
  }

  public virtual void PostFrameUpdate() {
    MiddleVRPINVOKE.vrGUIRenderer_PostFrameUpdate(swigCPtr);
  }

  public virtual void Destroy() {
    MiddleVRPINVOKE.vrGUIRenderer_Destroy(swigCPtr);
  }

  public void SetIsReady(bool iIsReady) {
    MiddleVRPINVOKE.vrGUIRenderer_SetIsReady__SWIG_0(swigCPtr, iIsReady);
  }

  /// <summary>
  /// This overload takes no argument and calls a separate native entry point, so its effect is set
  /// there and not in this wrapper.
  /// </summary>
  public void SetIsReady() {
    MiddleVRPINVOKE.vrGUIRenderer_SetIsReady__SWIG_1(swigCPtr);
  }

  public bool IsReady() {
    bool ret = MiddleVRPINVOKE.vrGUIRenderer_IsReady(swigCPtr);
    return ret;
  }

}
