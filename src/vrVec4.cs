/*
 * Wraps a native four-float vector. The public constructors make one from four components or with
 * no arguments, and the wrapper owns it. The internal constructor wraps a given pointer with the
 * given ownership, and each component is read through its own native call.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native four-component float vector, also used for RGBA colours.
/// </summary>
public class vrVec4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrVec4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrVec4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrVec4() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A first Dispose zeroes the handle, so any later call skips the delete; the lock stops two
      // concurrent calls from both reaching it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrVec4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrVec4(float x, float y, float z, float w) : this(MiddleVRPINVOKE.new_vrVec4__SWIG_0(x, y, z, w), true) {
  }

  /// <summary>
  /// The zero vector.
  /// </summary>
  public vrVec4() : this(MiddleVRPINVOKE.new_vrVec4__SWIG_1(), true) {
  }

  public float x() {
    float ret = MiddleVRPINVOKE.vrVec4_x(swigCPtr);
    return ret;
  }

  public float y() {
    float ret = MiddleVRPINVOKE.vrVec4_y(swigCPtr);
    return ret;
  }

  public float z() {
    float ret = MiddleVRPINVOKE.vrVec4_z(swigCPtr);
    return ret;
  }

  public float w() {
    float ret = MiddleVRPINVOKE.vrVec4_w(swigCPtr);
    return ret;
  }
}
