/*
 * Wraps a native navigation interaction above vrInteraction, storing the pointer as its own type
 * while the base gets the upcast one.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the interactions that move the user through the virtual world.
/// </summary>
public class vrInteractionNavigation : vrInteraction {
  private HandleRef swigCPtr;

  internal vrInteractionNavigation(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionNavigation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionNavigation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose, so an owning wrapper that was never disposed still frees its
  /// native object when it is collected.
  /// </summary>
  ~vrInteractionNavigation() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteractionNavigation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
