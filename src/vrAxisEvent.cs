/*
 * Gives managed access to an axis event's index and float value, both held in a native event
 * object. Cast turns a generic vrEvent, such as one returned by vrObject.GetEvent, into this type
 * when the native side accepts the conversion.
 */
using System;
using System.Runtime.InteropServices;

public class vrAxisEvent : vrEvent {
  private HandleRef swigCPtr;

  internal vrAxisEvent(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrAxisEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrAxisEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrAxisEvent() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrAxisEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static vrAxisEvent Cast(vrEvent iEvent) {
    IntPtr cPtr = MiddleVRPINVOKE.vrAxisEvent_Cast(vrEvent.getCPtr(iEvent));
    // A zero pointer means the native cast failed, giving null; a match is wrapped without
    // ownership, so disposing it never deletes the event.
    vrAxisEvent ret = (cPtr == IntPtr.Zero) ? null : new vrAxisEvent(cPtr, false);
    return ret;
  }

  public vrAxisEvent() : this(MiddleVRPINVOKE.new_vrAxisEvent(), true) {
  }

  public uint index {
    set {
      MiddleVRPINVOKE.vrAxisEvent_index_set(swigCPtr, value);
    } 
    get {
      uint ret = MiddleVRPINVOKE.vrAxisEvent_index_get(swigCPtr);
      return ret;
    } 
  }
  public float value {
    set {
      // Inside this setter, value names the assigned float, not the property itself.
      MiddleVRPINVOKE.vrAxisEvent_value_set(swigCPtr, value);
    } 
    get {
      float ret = MiddleVRPINVOKE.vrAxisEvent_value_get(swigCPtr);
      return ret;
    } 
  }
}
