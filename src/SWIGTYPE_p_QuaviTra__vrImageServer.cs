using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to the native image server of a cluster server; it has no members and never owns it.
/// </summary>
public class SWIGTYPE_p_QuaviTra__vrImageServer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_QuaviTra__vrImageServer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_QuaviTra__vrImageServer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_QuaviTra__vrImageServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
