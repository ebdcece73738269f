using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native three-component float vector. It frees the vector on Dispose or
/// finalization only when it owns it.
/// </summary>
public class vrVec3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrVec3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrVec3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrVec3() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrVec3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrVec3(float x, float y, float z) : this(MiddleVRPINVOKE.new_vrVec3__SWIG_0(x, y, z), true) {
  }

  /// <summary>
  /// The zero vector.
  /// </summary>
  public vrVec3() : this(MiddleVRPINVOKE.new_vrVec3__SWIG_1(), true) {
  }

  public float x() {
    float ret = MiddleVRPINVOKE.vrVec3_x(swigCPtr);
    return ret;
  }

  public float y() {
    float ret = MiddleVRPINVOKE.vrVec3_y(swigCPtr);
    return ret;
  }

  public float z() {
    float ret = MiddleVRPINVOKE.vrVec3_z(swigCPtr);
    return ret;
  }
}
