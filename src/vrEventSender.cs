/*
 * Base wrapper that holds the ownership flag its subclasses read and clear. Dispose deletes the
 * native sender only while the flag is set. HandleEvent passes an event's pointer to the native
 * side and rethrows any exception left pending there.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Root of the object wrappers: anything that can send and handle events. Its ownership flag is
/// shared with every subclass.
/// </summary>
public class vrEventSender : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrEventSender(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrEventSender obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrEventSender() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A subclass Dispose that has already deleted through its own pointer clears this flag
        // first, so in that case only the handle is dropped here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrEventSender(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool HandleEvent(vrEvent iEvent) {
    bool ret = MiddleVRPINVOKE.vrEventSender_HandleEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
