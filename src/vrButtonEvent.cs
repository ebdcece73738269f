/*
 * Exposes a button event's index and int state, both stored in a native event; Cast recovers this
 * type from a generic vrEvent and returns null when the native side rejects the conversion.
 */
using System;
using System.Runtime.InteropServices;

public class vrButtonEvent : vrEvent {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original one, so each level of
  /// the hierarchy calls the native layer with a pointer typed for that level.
  /// </summary>
  internal vrButtonEvent(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrButtonEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrButtonEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrButtonEvent() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrButtonEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static vrButtonEvent Cast(vrEvent iEvent) {
    IntPtr cPtr = MiddleVRPINVOKE.vrButtonEvent_Cast(vrEvent.getCPtr(iEvent));
    // Wrapped with ownership false, so the caller may dispose the result without deleting the
    // event.
    vrButtonEvent ret = (cPtr == IntPtr.Zero) ? null : new vrButtonEvent(cPtr, false);
    return ret;
  }

  public vrButtonEvent() : this(MiddleVRPINVOKE.new_vrButtonEvent(), true) {
  }

  public uint index {
    set {
      MiddleVRPINVOKE.vrButtonEvent_index_set(swigCPtr, value);
    } 
    get {
      uint ret = MiddleVRPINVOKE.vrButtonEvent_index_get(swigCPtr);
      return ret;
    } 
  }
  public int state {
    set {
      MiddleVRPINVOKE.vrButtonEvent_state_set(swigCPtr, value);
    } 
    get {
      int ret = MiddleVRPINVOKE.vrButtonEvent_state_get(swigCPtr);
      return ret;
    } 
  }
}
