/*
 * Wraps a native axis device so managed code can read and set per-index float values, per-index
 * names and the axis count. Each instance method forwards this wrapper's handle to
 * MiddleVRPINVOKE, and Dispose releases an owned native axis once before handing on to
 * vrDevice.Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class vrAxis : vrDevice {
  private HandleRef swigCPtr;

  internal vrAxis(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrAxis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrAxis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrAxis() {
    Dispose();
  }

  public override void Dispose() {
    // The inherited ownership flag is cleared before the native delete and before base.Dispose
    // runs, so vrDevice and vrObject then see false and only zero their own handles instead of
    // deleting the same native object again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrAxis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The native axis already exists and is owned when a pending native error is rethrown here, so
  /// the finalizer can still release it.
  /// </summary>
  public vrAxis(string iName) : this(MiddleVRPINVOKE.new_vrAxis(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetValue(uint iIndex) {
    float ret = MiddleVRPINVOKE.vrAxis_GetValue(swigCPtr, iIndex);
    return ret;
  }

  public bool HasMoved(uint iIndex) {
    bool ret = MiddleVRPINVOKE.vrAxis_HasMoved(swigCPtr, iIndex);
    return ret;
  }

  public uint GetAxisNb() {
    uint ret = MiddleVRPINVOKE.vrAxis_GetAxisNb(swigCPtr);
    return ret;
  }

  public string GetAxisName(uint iIndex) {
    string ret = MiddleVRPINVOKE.vrAxis_GetAxisName(swigCPtr, iIndex);
    return ret;
  }

  public void SetValue(uint iIndex, float iValue) {
    MiddleVRPINVOKE.vrAxis_SetValue(swigCPtr, iIndex, iValue);
  }

  public void SetAxisNb(uint iSize) {
    MiddleVRPINVOKE.vrAxis_SetAxisNb(swigCPtr, iSize);
  }

  public void SetAxisName(uint iIndex, string iName) {
    MiddleVRPINVOKE.vrAxis_SetAxisName(swigCPtr, iIndex, iName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ClearEvents() {
    MiddleVRPINVOKE.vrAxis_ClearEvents(swigCPtr);
  }
}
