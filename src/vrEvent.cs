/*
 * Root wrapper of the event hierarchy: it holds the ownership flag that vrAxisEvent and
 * vrButtonEvent inherit, and exposes the timestamp, event type and sender fields of the native
 * event through Get methods and read/write properties. Sender getters wrap without ownership, so
 * the native senders are never deleted through them.
 */
using System;
using System.Runtime.InteropServices;

public class vrEvent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native event; cleared by whichever Dispose in the
  /// chain deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  internal vrEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrEvent() {
    Dispose();
  }

  /// <summary>
  /// Has no base to call; a repeated call finds the zero handle and only suppresses finalization
  /// again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrEvent() : this(MiddleVRPINVOKE.new_vrEvent(), true) {
  }

  public uint GetTimestamp() {
    uint ret = MiddleVRPINVOKE.vrEvent_GetTimestamp(swigCPtr);
    return ret;
  }

  public int GetEventType() {
    int ret = MiddleVRPINVOKE.vrEvent_GetEventType(swigCPtr);
    return ret;
  }

  public vrEventSender GetSource() {
    IntPtr cPtr = MiddleVRPINVOKE.vrEvent_GetSource(swigCPtr);
    vrEventSender ret = (cPtr == IntPtr.Zero) ? null : new vrEventSender(cPtr, false);
    return ret;
  }

  public uint timestamp {
    set {
      MiddleVRPINVOKE.vrEvent_timestamp_set(swigCPtr, value);
    } 
    get {
      uint ret = MiddleVRPINVOKE.vrEvent_timestamp_get(swigCPtr);
      return ret;
    } 
  }
  public int eventType {
    set {
      MiddleVRPINVOKE.vrEvent_eventType_set(swigCPtr, value);
    } 
    get {
      int ret = MiddleVRPINVOKE.vrEvent_eventType_get(swigCPtr);
      return ret;
    } 
  }
  public vrEventSender source {
    set {
      // A null sender is passed as a zero handle.
      MiddleVRPINVOKE.vrEvent_source_set(swigCPtr, vrEventSender.getCPtr(value));
    } 
    get {
      IntPtr cPtr = MiddleVRPINVOKE.vrEvent_source_get(swigCPtr);
      vrEventSender ret = (cPtr == IntPtr.Zero) ? null : new vrEventSender(cPtr, false);
      return ret;
    } 
  }
  public vrEventSender originalSource {
    set {
      MiddleVRPINVOKE.vrEvent_originalSource_set(swigCPtr, vrEventSender.getCPtr(value));
    } 
    get {
      IntPtr cPtr = MiddleVRPINVOKE.vrEvent_originalSource_get(swigCPtr);
      vrEventSender ret = (cPtr == IntPtr.Zero) ? null : new vrEventSender(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// These forward to native AddRef and Release without touching swigCMemOwn or the handle, so
  /// Dispose still deletes an owned event on its own terms.
  /// </summary>
  public void AddRef() {
    MiddleVRPINVOKE.vrEvent_AddRef(swigCPtr);
  }

  public void Release() {
    MiddleVRPINVOKE.vrEvent_Release(swigCPtr);
  }
}
