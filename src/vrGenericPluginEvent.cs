/*
 * Wraps a native event that carries a name and a value. Cast turns a general event into this type
 * through a native cast. The value property reads and writes the native field directly. Both hand
 * out wrappers that do not own their native objects.
 */
using System;
using System.Runtime.InteropServices;

public class vrGenericPluginEvent : vrEvent {
  private HandleRef swigCPtr;

  internal vrGenericPluginEvent(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrGenericPluginEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrGenericPluginEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrGenericPluginEvent() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrGenericPluginEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static vrGenericPluginEvent Cast(vrEvent iEvent) {
    IntPtr cPtr = MiddleVRPINVOKE.vrGenericPluginEvent_Cast(vrEvent.getCPtr(iEvent));
    // A zero pointer from the native cast becomes null, so callers test the result before using
    // it. A non-null result does not own the native event, so disposing it leaves the event in
    // place.
    vrGenericPluginEvent ret = (cPtr == IntPtr.Zero) ? null : new vrGenericPluginEvent(cPtr, false);
    return ret;
  }

  public vrGenericPluginEvent(string iName) : this(MiddleVRPINVOKE.new_vrGenericPluginEvent(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = MiddleVRPINVOKE.vrGenericPluginEvent_GetName(swigCPtr);
    return ret;
  }

  public vrValue value {
    set {
      // Only the native pointer of the given value is passed, and a null value arrives as a null
      // pointer.
      MiddleVRPINVOKE.vrGenericPluginEvent_value_set(swigCPtr, vrValue.getCPtr(value));
    } 
    get {
      IntPtr cPtr = MiddleVRPINVOKE.vrGenericPluginEvent_value_get(swigCPtr);
      vrValue ret = (cPtr == IntPtr.Zero) ? null : new vrValue(cPtr, false);
      return ret;
    } 
  }

}
