/*
 * Wraps a native filter that takes a noisy matrix and returns a filtered one. Building it by name,
 * or by name plus type, creates and owns the native object, and any exception pending after a
 * native call is rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

public class vrFilter : vrObject {
  private HandleRef swigCPtr;

  internal vrFilter(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrFilter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrFilter(string iName) : this(MiddleVRPINVOKE.new_vrFilter__SWIG_0(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrFilter(string iName, string iType) : this(MiddleVRPINVOKE.new_vrFilter__SWIG_1(iName, iType), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual vrMatrix Filter(vrMatrix iNoisyVal) {
    // The result wrapper is created with ownership set, so disposing it, or its finalizer, deletes
    // the native matrix it points to. A null iNoisyVal is passed on as a null pointer by getCPtr.
    vrMatrix ret = new vrMatrix(MiddleVRPINVOKE.vrFilter_Filter(swigCPtr, vrMatrix.getCPtr(iNoisyVal)), true);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
