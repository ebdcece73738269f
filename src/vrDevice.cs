/*
 * Wraps a native device that sits in a graph of parent and child devices and may be attached to a
 * driver. Getters for children, parents and the driver return new wrappers that do not own the
 * native objects, so they can be dropped or disposed without deleting anything, and two calls for
 * the same device yield different managed instances. BroadcastEvent and ClearEvents override the
 * vrObject versions so calls through a vrObject reference use the device entry points.
 */
using System;
using System.Runtime.InteropServices;

public class vrDevice : vrObject {
  private HandleRef swigCPtr;

  internal vrDevice(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrDevice() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrDevice(string iName) : this(MiddleVRPINVOKE.new_vrDevice__SWIG_0(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrDevice(string iName, string iType) : this(MiddleVRPINVOKE.new_vrDevice__SWIG_1(iName, iType), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPathName() {
    string ret = MiddleVRPINVOKE.vrDevice_GetPathName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null child becomes a zero handle through getCPtr, so the native call receives a null
  /// pointer.
  /// </summary>
  public void AddChild(vrDevice iChild) {
    MiddleVRPINVOKE.vrDevice_AddChild(swigCPtr, vrDevice.getCPtr(iChild));
  }

  public bool RemoveChild(vrDevice iChild) {
    bool ret = MiddleVRPINVOKE.vrDevice_RemoveChild(swigCPtr, vrDevice.getCPtr(iChild));
    return ret;
  }

  public uint GetChildrenNb() {
    uint ret = MiddleVRPINVOKE.vrDevice_GetChildrenNb(swigCPtr);
    return ret;
  }

  public uint GetParentsNb() {
    uint ret = MiddleVRPINVOKE.vrDevice_GetParentsNb(swigCPtr);
    return ret;
  }

  /// <summary>
  /// iIndex is passed through without a managed range check; a zero pointer from the native side
  /// becomes null rather than an exception.
  /// </summary>
  public vrDevice GetChild(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrDevice_GetChild__SWIG_0(swigCPtr, iIndex);
    vrDevice ret = (cPtr == IntPtr.Zero) ? null : new vrDevice(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards to the parameterless native overload, whose choice of child is made natively; a zero
  /// pointer gives null.
  /// </summary>
  public vrDevice GetChild() {
    IntPtr cPtr = MiddleVRPINVOKE.vrDevice_GetChild__SWIG_1(swigCPtr);
    vrDevice ret = (cPtr == IntPtr.Zero) ? null : new vrDevice(cPtr, false);
    return ret;
  }

  public vrDevice GetParent(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrDevice_GetParent__SWIG_0(swigCPtr, iIndex);
    vrDevice ret = (cPtr == IntPtr.Zero) ? null : new vrDevice(cPtr, false);
    return ret;
  }

  public vrDevice GetParent() {
    IntPtr cPtr = MiddleVRPINVOKE.vrDevice_GetParent__SWIG_1(swigCPtr);
    vrDevice ret = (cPtr == IntPtr.Zero) ? null : new vrDevice(cPtr, false);
    return ret;
  }

  public void SetDriver(vrDriver iDriver) {
    MiddleVRPINVOKE.vrDevice_SetDriver(swigCPtr, vrDriver.getCPtr(iDriver));
  }

  /// <summary>
  /// Like the other getters, the driver wrapper is created with ownership false on every call.
  /// </summary>
  public vrDriver GetDriver() {
    IntPtr cPtr = MiddleVRPINVOKE.vrDevice_GetDriver(swigCPtr);
    vrDriver ret = (cPtr == IntPtr.Zero) ? null : new vrDriver(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike ClearEvents, this call rethrows any exception recorded during the native broadcast.
  /// </summary>
  public override void BroadcastEvent(vrEvent iEvent) {
    MiddleVRPINVOKE.vrDevice_BroadcastEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ClearEvents() {
    MiddleVRPINVOKE.vrDevice_ClearEvents(swigCPtr);
  }
}
