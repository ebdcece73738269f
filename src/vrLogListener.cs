/*
 * Root wrapper for native log listeners, holding the ownership flag used by vrBufferLogger;
 * LogMessage is virtual so a subclass can route messages to its own native entry point.
 */
using System;
using System.Runtime.InteropServices;

public class vrLogListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrLogListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrLogListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrLogListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A listener wrapped around an existing native pointer without ownership only has its handle
      // zeroed here, never deleted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrLogListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrLogListener() : this(MiddleVRPINVOKE.new_vrLogListener(), true) {
  }

  public virtual void LogMessage(string iMsg, int iLevel) {
    MiddleVRPINVOKE.vrLogListener_LogMessage(swigCPtr, iMsg, iLevel);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }
}
