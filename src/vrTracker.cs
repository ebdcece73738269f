/*
 * Wraps a native tracker as a vrDevice. The public constructor creates one by name and owns it,
 * and Dispose frees it before handing on to vrDevice.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Tracking device whose transform a vrNode3D can follow.
/// </summary>
public class vrTracker : vrDevice {
  private HandleRef swigCPtr;

  internal vrTracker(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrTracker_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrTracker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrTracker() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrTracker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrTracker(string iName) : this(MiddleVRPINVOKE.new_vrTracker(iName), true) {
    // Errors from the native constructor are left pending and thrown here, after the wrapper chain
    // has been built.
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }
}
