/*
 * Wraps a native screen as a vrNode3D. Dispose frees the screen when owned, zeroes this handle and
 * then runs the base Dispose inside the same lock.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Display screen of the VR system, placed in the scene graph like any node.
/// </summary>
public class vrScreen : vrNode3D {
  private HandleRef swigCPtr;

  /// <summary>
  /// Each level stores the pointer as its own type, so each one passes a pointer of the matching
  /// type to its native calls.
  /// </summary>
  internal vrScreen(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrScreen_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrScreen obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrScreen() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrScreen(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
