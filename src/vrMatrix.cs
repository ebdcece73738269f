using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native 4x4 float transform. Elements are addressed by row and column; the
/// translation is in column 3 and points transform as column vectors.
/// </summary>
public class vrMatrix : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrMatrix(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrMatrix obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrMatrix() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrMatrix(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The identity matrix.
  /// </summary>
  public vrMatrix() : this(MiddleVRPINVOKE.new_vrMatrix(), true) {
  }

  /// <summary>
  /// Rows and columns run from 0 to 3; an element out of range reads as 0 and is not written.
  /// </summary>
  public float GetValue(uint iRow, uint iCol) {
    float ret = MiddleVRPINVOKE.vrMatrix_GetValue(swigCPtr, iRow, iCol);
    return ret;
  }

  public void SetValue(uint iRow, uint iCol, float iValue) {
    MiddleVRPINVOKE.vrMatrix_SetValue(swigCPtr, iRow, iCol, iValue);
  }
}
