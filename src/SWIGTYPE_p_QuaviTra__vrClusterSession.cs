using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native cluster session; it has no members and never owns the session.
/// </summary>
public class SWIGTYPE_p_QuaviTra__vrClusterSession {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_QuaviTra__vrClusterSession(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_QuaviTra__vrClusterSession() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_QuaviTra__vrClusterSession obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
