using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to the native renderer of one widget; it has no members and never owns it.
/// </summary>
public class SWIGTYPE_p_MiddleVR__vrWidgetRenderer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MiddleVR__vrWidgetRenderer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MiddleVR__vrWidgetRenderer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MiddleVR__vrWidgetRenderer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
