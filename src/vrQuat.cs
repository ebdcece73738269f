/*
 * Wraps a native quaternion. The public constructors build one from four components or with no
 * arguments, and the wrapper owns it. The internal constructor wraps an existing pointer with
 * whatever ownership its caller passes. Dispose, which the finalizer also runs, frees the
 * quaternion only when owned and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native rotation quaternion, with x, y, z the vector part and w the scalar
/// part.
/// </summary>
public class vrQuat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrQuat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrQuat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrQuat() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrQuat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrQuat(float x, float y, float z, float w) : this(MiddleVRPINVOKE.new_vrQuat__SWIG_0(x, y, z, w), true) {
  }

  /// <summary>
  /// The identity rotation (0, 0, 0, 1).
  /// </summary>
  public vrQuat() : this(MiddleVRPINVOKE.new_vrQuat__SWIG_1(), true) {
  }

  /// <summary>
  /// Each accessor asks the native quaternion on every call; the wrapper keeps no copy of the
  /// components.
  /// </summary>
  public float x() {
    float ret = MiddleVRPINVOKE.vrQuat_x(swigCPtr);
    return ret;
  }

  public float y() {
    float ret = MiddleVRPINVOKE.vrQuat_y(swigCPtr);
    return ret;
  }

  public float z() {
    float ret = MiddleVRPINVOKE.vrQuat_z(swigCPtr);
    return ret;
  }

  public float w() {
    float ret = MiddleVRPINVOKE.vrQuat_w(swigCPtr);
    return ret;
  }
}
