/*
 * Wraps a native two-component float vector held through MiddleVRPINVOKE. Construction, component
 * reads and writes, and Length each forward the handle to one native call. Ownership and disposal
 * follow the same swigCMemOwn pattern as vrValue.
 */
using System;
using System.Runtime.InteropServices;

public class vrVec2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrVec2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrVec2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrVec2() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native vector only when it is owned and the handle is nonzero, then zeroes the
  /// handle so repeat calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrVec2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrVec2(float x, float y) : this(MiddleVRPINVOKE.new_vrVec2__SWIG_0(x, y), true) {
  }

  public vrVec2() : this(MiddleVRPINVOKE.new_vrVec2__SWIG_1(), true) {
  }

  /// <summary>
  /// Reads the component from native memory on every call, so writes through SetX made elsewhere
  /// are seen.
  /// </summary>
  public float x() {
    float ret = MiddleVRPINVOKE.vrVec2_x(swigCPtr);
    return ret;
  }

  public float y() {
    float ret = MiddleVRPINVOKE.vrVec2_y(swigCPtr);
    return ret;
  }

  public void SetX(float iVal) {
    MiddleVRPINVOKE.vrVec2_SetX(swigCPtr, iVal);
  }

  public void SetY(float iVal) {
    MiddleVRPINVOKE.vrVec2_SetY(swigCPtr, iVal);
  }

  /// <summary>
  /// The length is computed by native code from the current components.
  /// </summary>
  public float Length() {
    float ret = MiddleVRPINVOKE.vrVec2_Length(swigCPtr);
    return ret;
  }
}
