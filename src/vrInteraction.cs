/*
 * Wraps a native interaction that carries a list of string tags and an active state, with Update
 * passed to the native side. Tags are added one at a time and read back by count and index. They
 * are checked with HasTag or, given a part of a tag, with TagsContain.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteraction : vrObject {
  private HandleRef swigCPtr;

  internal vrInteraction(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteraction_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteraction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteraction() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteraction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrInteraction(string iName) : this(MiddleVRPINVOKE.new_vrInteraction(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls that take a string check for a pending native exception afterwards, so a native failure
  /// surfaces as a managed throw.
  /// </summary>
  public void AddTag(string iTag) {
    MiddleVRPINVOKE.vrInteraction_AddTag(swigCPtr, iTag);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetTagsNb() {
    uint ret = MiddleVRPINVOKE.vrInteraction_GetTagsNb(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No range check happens here; the index goes straight to native code, so pair it with GetTagsNb
  /// when iterating.
  /// </summary>
  public string GetTag(uint iIndex) {
    string ret = MiddleVRPINVOKE.vrInteraction_GetTag(swigCPtr, iIndex);
    return ret;
  }

  public bool HasTag(string iTag) {
    bool ret = MiddleVRPINVOKE.vrInteraction_HasTag(swigCPtr, iTag);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool TagsContain(string iTagPart) {
    bool ret = MiddleVRPINVOKE.vrInteraction_TagsContain(swigCPtr, iTagPart);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native state on each call, not cached in this wrapper.
  /// </summary>
  public bool IsActive() {
    bool ret = MiddleVRPINVOKE.vrInteraction_IsActive(swigCPtr);
    return ret;
  }

  public void Update() {
    MiddleVRPINVOKE.vrInteraction_Update(swigCPtr);
  }

}
