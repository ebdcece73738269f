/*
 * Wraps a native scene-graph node for managed code, forwarding each call through QuaviTraPINVOKE
 * with the node's handle. Other wrappers are passed in by their handles, and a null argument
 * becomes a zero pointer. Node, tracker and filter results come back as fresh non-owning wrappers,
 * or null for a zero pointer. Matrix, vector and quaternion results come back as owning wrappers.
 * Calls taking a string, an event, a vector, a quaternion or a matrix rethrow any exception the
 * native side left pending. Transform calls fall into Local, Relative, World, VRSystemWorld and
 * VirtualWorld groups, each with its own native counterparts.
 */
using System;
using System.Runtime.InteropServices;

public class vrNode3D : vrObject {
  /// <summary>
  /// Handle to the native node as this class sees it; the base class holds its own handle made from
  /// the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Every wrapper this class creates passes through here, including those made by the public
  /// constructors and the node getters. The base receives the pointer converted by
  /// vrNode3D_SWIGUpcast, so base-class calls reach the base part of the same native node. When
  /// cMemoryOwn is false, the native side stays responsible for deletion.
  /// </summary>
  internal vrNode3D(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrNode3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a node argument: a null node becomes a zero handle, so the native
  /// call gets a null pointer instead of a NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(vrNode3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose during finalization when the wrapper was never disposed; Dispose suppresses
  /// further finalization, so an explicit call prevents this second pass.
  /// </summary>
  ~vrNode3D() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises this with any concurrent call, and ownership is cleared before
  /// delete_vrNode3D so the native node is deleted at most once. The handle is zeroed even for
  /// non-owning wrappers, so later calls through this object pass a null pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrNode3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates and owns a new native node named iName. If a native exception is pending, it is thrown
  /// after the owning wrapper is built, and the finalizer still deletes that node later.
  /// </summary>
  public vrNode3D(string iName) : this(QuaviTraPINVOKE.new_vrNode3D__SWIG_0(iName), true) {
   if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the one-argument constructor, but it reaches a separate native constructor that also
  /// receives iType.
  /// </summary>
  public vrNode3D(string iName, string iType) : this(QuaviTraPINVOKE.new_vrNode3D__SWIG_1(iName, iType), true) {
   if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native text description; the parameterless overload calls its own entry point, so
  /// its starting level is chosen natively.
  /// </summary>
  public virtual string Dump(int iLevel) {
    string ret = QuaviTraPINVOKE.vrNode3D_Dump__SWIG_0(swigCPtr, iLevel);
    return ret;
  }

  public virtual string Dump() {
    string ret = QuaviTraPINVOKE.vrNode3D_Dump__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Overrides the base handler by forwarding the event's handle; a null event becomes a zero
  /// pointer, and a pending native exception is thrown before the result is returned.
  /// </summary>
  public override bool HandleEvent(vrEvent iEvent) {
    bool ret = QuaviTraPINVOKE.vrNode3D_HandleEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDirty() {
    bool ret = QuaviTraPINVOKE.vrNode3D_IsDirty(swigCPtr);
    return ret;
  }

  public void SetDirty(bool iDirty) {
    QuaviTraPINVOKE.vrNode3D_SetDirty__SWIG_0(swigCPtr, iDirty);
  }

  /// <summary>
  /// Uses a separate native entry point rather than calling SetDirty(true) here, so the value it
  /// sets is whatever the native default is.
  /// </summary>
  public void SetDirty() {
    QuaviTraPINVOKE.vrNode3D_SetDirty__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// The one-argument overload reaches a separate native entry point, so the iAddToParent value
  /// used there is decided natively. Passing null sends a zero pointer.
  /// </summary>
  public void SetParent(vrNode3D iParent) {
    QuaviTraPINVOKE.vrNode3D_SetParent__SWIG_0(swigCPtr, vrNode3D.getCPtr(iParent));
  }

  public void SetParent(vrNode3D iParent, bool iAddToParent) {
    QuaviTraPINVOKE.vrNode3D_SetParent__SWIG_1(swigCPtr, vrNode3D.getCPtr(iParent), iAddToParent);
  }

  /// <summary>
  /// Each call wraps the returned pointer in a fresh non-owning vrNode3D, so two calls give
  /// distinct objects for the same native node and == compares references, not nodes. Disposing the
  /// result never deletes the parent.
  /// </summary>
  public vrNode3D GetParent() {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetParent(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void AddChild(vrNode3D iChild) {
    QuaviTraPINVOKE.vrNode3D_AddChild__SWIG_0(swigCPtr, vrNode3D.getCPtr(iChild));
  }

  /// <summary>
  /// As with SetParent, the value of iSetParent used by the one-argument overload is decided
  /// natively; a null child is sent as a zero pointer.
  /// </summary>
  public void AddChild(vrNode3D iChild, bool iSetParent) {
    QuaviTraPINVOKE.vrNode3D_AddChild__SWIG_1(swigCPtr, vrNode3D.getCPtr(iChild), iSetParent);
  }

  public bool RemoveChild(vrNode3D iChild) {
    bool ret = QuaviTraPINVOKE.vrNode3D_RemoveChild(swigCPtr, vrNode3D.getCPtr(iChild));
    return ret;
  }

  public void RemoveAllChildren() {
    QuaviTraPINVOKE.vrNode3D_RemoveAllChildren(swigCPtr);
  }

  /// <summary>
  /// A zero pointer from the native lookup becomes null; unlike the by-name overload, this one does
  /// not check for a pending native exception.
  /// </summary>
  public vrNode3D GetChild(uint iIndex) {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetChild__SWIG_0(swigCPtr, iIndex);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The exception check comes after wrapping, so a native failure discards the fresh non-owning
  /// wrapper without touching the native node.
  /// </summary>
  public vrNode3D GetChild(string iName) {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetChild__SWIG_1(swigCPtr, iName);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry point, distinct from the one behind GetChild(string), with the same
  /// null and exception handling.
  /// </summary>
  public vrNode3D GetChildByName(string iName) {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetChildByName(swigCPtr, iName);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetChildrenNb() {
    uint ret = QuaviTraPINVOKE.vrNode3D_GetChildrenNb(swigCPtr);
    return ret;
  }

  public bool IsChildOf(vrNode3D iNode) {
    bool ret = QuaviTraPINVOKE.vrNode3D_IsChildOf(swigCPtr, vrNode3D.getCPtr(iNode));
    return ret;
  }

  /// <summary>
  /// Wrapped like GetParent: a fresh non-owning wrapper each call, or null for a zero pointer.
  /// </summary>
  public vrNode3D GetParentVRSystemNode() {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetParentVRSystemNode__SWIG_0(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns null when the native search gives a zero pointer; any pending native exception is
  /// thrown only after the wrapper has been built.
  /// </summary>
  public vrNode3D FindParentByTag(string iTag) {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_FindParentByTag(swigCPtr, iTag);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the tracker's handle without changing the managed wrapper's ownership; a null tracker
  /// sends a zero pointer.
  /// </summary>
  public void SetTracker(vrTracker iTracker) {
    QuaviTraPINVOKE.vrNode3D_SetTracker(swigCPtr, vrTracker.getCPtr(iTracker));
  }

  /// <summary>
  /// The returned vrTracker does not own its native object, so disposing it leaves the native
  /// tracker in place.
  /// </summary>
  public vrTracker GetTracker() {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetTracker(swigCPtr);
    vrTracker ret = (cPtr == IntPtr.Zero) ? null : new vrTracker(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each axis flag goes to its own native setter; there is no combined call, so enabling several
  /// axes takes several calls.
  /// </summary>
  public void SetUseTrackerX(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerX(swigCPtr, iUse);
  }

  public void SetUseTrackerY(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerY(swigCPtr, iUse);
  }

  public void SetUseTrackerZ(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerZ(swigCPtr, iUse);
  }

  public void SetUseTrackerYaw(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerYaw(swigCPtr, iUse);
  }

  public void SetUseTrackerPitch(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerPitch(swigCPtr, iUse);
  }

  public void SetUseTrackerRoll(bool iUse) {
    QuaviTraPINVOKE.vrNode3D_SetUseTrackerRoll(swigCPtr, iUse);
  }

  public bool GetUseTrackerX() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerX(swigCPtr);
    return ret;
  }

  public bool GetUseTrackerY() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerY(swigCPtr);
    return ret;
  }

  public bool GetUseTrackerZ() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerZ(swigCPtr);
    return ret;
  }

  public bool GetUseTrackerYaw() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerYaw(swigCPtr);
    return ret;
  }

  public bool GetUseTrackerPitch() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerPitch(swigCPtr);
    return ret;
  }

  public bool GetUseTrackerRoll() {
    bool ret = QuaviTraPINVOKE.vrNode3D_GetUseTrackerRoll(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The vector is passed by handle, so the native side reads the caller's vrVec3 directly; a null
  /// vector becomes a zero pointer, and the pending-exception check runs after the call.
  /// </summary>
  public void TranslateLocal(vrVec3 iTrans) {
    QuaviTraPINVOKE.vrNode3D_TranslateLocal(swigCPtr, vrVec3.getCPtr(iTrans));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateLocal(vrQuat iRot) {
    QuaviTraPINVOKE.vrNode3D_RotateLocal(swigCPtr, vrQuat.getCPtr(iRot));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual so a managed subclass can intercept matrix writes made through a vrNode3D reference;
  /// this version forwards straight to the native setter.
  /// </summary>
  public virtual void SetMatrixLocal(vrMatrix iMat) {
    QuaviTraPINVOKE.vrNode3D_SetMatrixLocal(swigCPtr, vrMatrix.getCPtr(iMat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership true, so disposing or finalizing it deletes the
  /// native matrix it points to.
  /// </summary>
  public vrMatrix GetMatrixLocal() {
    vrMatrix ret = new vrMatrix(QuaviTraPINVOKE.vrNode3D_GetMatrixLocal(swigCPtr), true);
    return ret;
  }

  public void SetPositionLocal(vrVec3 iPos) {
    QuaviTraPINVOKE.vrNode3D_SetPositionLocal(swigCPtr, vrVec3.getCPtr(iPos));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning wrapper, as with GetMatrixLocal.
  /// </summary>
  public vrVec3 GetPositionLocal() {
    vrVec3 ret = new vrVec3(QuaviTraPINVOKE.vrNode3D_GetPositionLocal(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Sets one coordinate through its own native call; setting X, Y and Z one by one costs three
  /// native calls, where SetPositionLocal costs one.
  /// </summary>
  public void SetXLocal(float iX) {
    QuaviTraPINVOKE.vrNode3D_SetXLocal(swigCPtr, iX);
  }

  public void SetYLocal(float iY) {
    QuaviTraPINVOKE.vrNode3D_SetYLocal(swigCPtr, iY);
  }

  public void SetZLocal(float iZ) {
    QuaviTraPINVOKE.vrNode3D_SetZLocal(swigCPtr, iZ);
  }

  public float GetXLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetXLocal(swigCPtr);
    return ret;
  }

  public float GetYLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetYLocal(swigCPtr);
    return ret;
  }

  public float GetZLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetZLocal(swigCPtr);
    return ret;
  }

  public void SetOrientationLocal(vrQuat iQuat) {
    QuaviTraPINVOKE.vrNode3D_SetOrientationLocal(swigCPtr, vrQuat.getCPtr(iQuat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrQuat GetOrientationLocal() {
    vrQuat ret = new vrQuat(QuaviTraPINVOKE.vrNode3D_GetOrientationLocal(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The angle crosses as a plain float; no unit conversion happens here, and the matching setter
  /// passes iDegAngle on unchanged.
  /// </summary>
  public float GetYawLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetYawLocal(swigCPtr);
    return ret;
  }

  public void SetYawLocal(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetYawLocal(swigCPtr, iDegAngle);
  }

  public float GetPitchLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetPitchLocal(swigCPtr);
    return ret;
  }

  public void SetPitchLocal(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetPitchLocal(swigCPtr, iDegAngle);
  }

  public float GetRollLocal() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetRollLocal(swigCPtr);
    return ret;
  }

  public void SetRollLocal(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetRollLocal(swigCPtr, iDegAngle);
  }

  /// <summary>
  /// Sends both the matrix and the reference node by handle; a null iRelativeTo becomes a zero
  /// pointer, whose meaning is left to the native side.
  /// </summary>
  public virtual void SetMatrixRelative(vrMatrix iRelativeMat, vrNode3D iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_SetMatrixRelative(swigCPtr, vrMatrix.getCPtr(iRelativeMat), vrNode3D.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the relative setters, the relative getters do not check for a pending native exception;
  /// the result is an owning matrix wrapper.
  /// </summary>
  public vrMatrix GetMatrixRelative(vrNode3D iRelativeTo) {
    vrMatrix ret = new vrMatrix(QuaviTraPINVOKE.vrNode3D_GetMatrixRelative(swigCPtr, vrNode3D.getCPtr(iRelativeTo)), true);
    return ret;
  }

  public void SetPositionRelative(vrVec3 iPos, vrNode3D iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_SetPositionRelative(swigCPtr, vrVec3.getCPtr(iPos), vrNode3D.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrVec3 GetPositionRelative(vrNode3D iRelativeTo) {
    vrVec3 ret = new vrVec3(QuaviTraPINVOKE.vrNode3D_GetPositionRelative(swigCPtr, vrNode3D.getCPtr(iRelativeTo)), true);
    return ret;
  }

  public void SetOrientationRelative(vrQuat iQuat, vrNode3D iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_SetOrientationRelative(swigCPtr, vrQuat.getCPtr(iQuat), vrNode3D.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrQuat GetOrientationRelative(vrNode3D iRelativeTo) {
    vrQuat ret = new vrQuat(QuaviTraPINVOKE.vrNode3D_GetOrientationRelative(swigCPtr, vrNode3D.getCPtr(iRelativeTo)), true);
    return ret;
  }

  public void TranslateRelative(vrVec3 iTrans, vrNode3D iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_TranslateRelative(swigCPtr, vrVec3.getCPtr(iTrans), vrNode3D.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three overloads map to three native entry points: relative to a node, with no reference
  /// given, or relative to a bare matrix. The node and matrix forms differ only in which wrapper's
  /// handle is sent.
  /// </summary>
  public void RotateRelative(vrQuat iRot, vrNode3D iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_RotateRelative__SWIG_0(swigCPtr, vrQuat.getCPtr(iRot), vrNode3D.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateRelative(vrQuat iRot) {
    QuaviTraPINVOKE.vrNode3D_RotateRelative__SWIG_1(swigCPtr, vrQuat.getCPtr(iRot));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateRelative(vrQuat iRot, vrMatrix iRelativeTo) {
    QuaviTraPINVOKE.vrNode3D_RotateRelative__SWIG_2(swigCPtr, vrQuat.getCPtr(iRot), vrMatrix.getCPtr(iRelativeTo));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The world-frame calls follow the local pattern: handles go in, each setter is followed by a
  /// pending-exception check, and each getter returns an owning wrapper.
  /// </summary>
  public void TranslateWorld(vrVec3 iTrans) {
    QuaviTraPINVOKE.vrNode3D_TranslateWorld(swigCPtr, vrVec3.getCPtr(iTrans));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateWorld(vrQuat iRot) {
    QuaviTraPINVOKE.vrNode3D_RotateWorld(swigCPtr, vrQuat.getCPtr(iRot));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetMatrixWorld(vrMatrix iMat) {
    QuaviTraPINVOKE.vrNode3D_SetMatrixWorld(swigCPtr, vrMatrix.getCPtr(iMat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrMatrix GetMatrixWorld() {
    vrMatrix ret = new vrMatrix(QuaviTraPINVOKE.vrNode3D_GetMatrixWorld(swigCPtr), true);
    return ret;
  }

  public void SetPositionWorld(vrVec3 iPos) {
    QuaviTraPINVOKE.vrNode3D_SetPositionWorld(swigCPtr, vrVec3.getCPtr(iPos));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrVec3 GetPositionWorld() {
    vrVec3 ret = new vrVec3(QuaviTraPINVOKE.vrNode3D_GetPositionWorld(swigCPtr), true);
    return ret;
  }

  public void SetOrientationWorld(vrQuat iQuat) {
    QuaviTraPINVOKE.vrNode3D_SetOrientationWorld(swigCPtr, vrQuat.getCPtr(iQuat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrQuat GetOrientationWorld() {
    vrQuat ret = new vrQuat(QuaviTraPINVOKE.vrNode3D_GetOrientationWorld(swigCPtr), true);
    return ret;
  }

  public void SetXWorld(float iX) {
    QuaviTraPINVOKE.vrNode3D_SetXWorld(swigCPtr, iX);
  }

  public void SetYWorld(float iY) {
    QuaviTraPINVOKE.vrNode3D_SetYWorld(swigCPtr, iY);
  }

  public void SetZWorld(float iZ) {
    QuaviTraPINVOKE.vrNode3D_SetZWorld(swigCPtr, iZ);
  }

  public float GetXWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetXWorld(swigCPtr);
    return ret;
  }

  public float GetYWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetYWorld(swigCPtr);
    return ret;
  }

  public float GetZWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetZWorld(swigCPtr);
    return ret;
  }

  public float GetYawWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetYawWorld(swigCPtr);
    return ret;
  }

  public void SetYawWorld(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetYawWorld(swigCPtr, iDegAngle);
  }

  public float GetPitchWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetPitchWorld(swigCPtr);
    return ret;
  }

  public void SetPitchWorld(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetPitchWorld(swigCPtr, iDegAngle);
  }

  public float GetRollWorld() {
    float ret = QuaviTraPINVOKE.vrNode3D_GetRollWorld(swigCPtr);
    return ret;
  }

  public void SetRollWorld(float iDegAngle) {
    QuaviTraPINVOKE.vrNode3D_SetRollWorld(swigCPtr, iDegAngle);
  }

  /// <summary>
  /// The VRSystemWorld group repeats the world-frame pattern through its own native entry points;
  /// no conversion between frames happens in this wrapper.
  /// </summary>
  public void TranslateVRSystemWorld(vrVec3 iTrans) {
    QuaviTraPINVOKE.vrNode3D_TranslateVRSystemWorld(swigCPtr, vrVec3.getCPtr(iTrans));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateVRSystemWorld(vrQuat iRot) {
    QuaviTraPINVOKE.vrNode3D_RotateVRSystemWorld(swigCPtr, vrQuat.getCPtr(iRot));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetMatrixVRSystemWorld(vrMatrix iMat) {
    QuaviTraPINVOKE.vrNode3D_SetMatrixVRSystemWorld(swigCPtr, vrMatrix.getCPtr(iMat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrMatrix GetMatrixVRSystemWorld() {
    vrMatrix ret = new vrMatrix(QuaviTraPINVOKE.vrNode3D_GetMatrixVRSystemWorld(swigCPtr), true);
    return ret;
  }

  public void SetPositionVRSystemWorld(vrVec3 iPos) {
    QuaviTraPINVOKE.vrNode3D_SetPositionVRSystemWorld(swigCPtr, vrVec3.getCPtr(iPos));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrVec3 GetPositionVRSystemWorld() {
    vrVec3 ret = new vrVec3(QuaviTraPINVOKE.vrNode3D_GetPositionVRSystemWorld(swigCPtr), true);
    return ret;
  }

  public void SetOrientationVRSystemWorld(vrQuat iQuat) {
    QuaviTraPINVOKE.vrNode3D_SetOrientationVRSystemWorld(swigCPtr, vrQuat.getCPtr(iQuat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrQuat GetOrientationVRSystemWorld() {
    vrQuat ret = new vrQuat(QuaviTraPINVOKE.vrNode3D_GetOrientationVRSystemWorld(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The same pattern again for the VirtualWorld group, with each call reaching a distinct native
  /// function.
  /// </summary>
  public void TranslateVirtualWorld(vrVec3 iTrans) {
    QuaviTraPINVOKE.vrNode3D_TranslateVirtualWorld(swigCPtr, vrVec3.getCPtr(iTrans));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateVirtualWorld(vrQuat iRot) {
    QuaviTraPINVOKE.vrNode3D_RotateVirtualWorld(swigCPtr, vrQuat.getCPtr(iRot));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetMatrixVirtualWorld(vrMatrix iMat) {
    QuaviTraPINVOKE.vrNode3D_SetMatrixVirtualWorld(swigCPtr, vrMatrix.getCPtr(iMat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrMatrix GetMatrixVirtualWorld() {
    vrMatrix ret = new vrMatrix(QuaviTraPINVOKE.vrNode3D_GetMatrixVirtualWorld(swigCPtr), true);
    return ret;
  }

  public void SetPositionVirtualWorld(vrVec3 iPos) {
    QuaviTraPINVOKE.vrNode3D_SetPositionVirtualWorld(swigCPtr, vrVec3.getCPtr(iPos));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrVec3 GetPositionVirtualWorld() {
    vrVec3 ret = new vrVec3(QuaviTraPINVOKE.vrNode3D_GetPositionVirtualWorld(swigCPtr), true);
    return ret;
  }

  public void SetOrientationVirtualWorld(vrQuat iQuat) {
    QuaviTraPINVOKE.vrNode3D_SetOrientationVirtualWorld(swigCPtr, vrQuat.getCPtr(iQuat));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrQuat GetOrientationVirtualWorld() {
    vrQuat ret = new vrQuat(QuaviTraPINVOKE.vrNode3D_GetOrientationVirtualWorld(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// These three calls take no arguments and report no result or exception; their effect exists
  /// only on the native node.
  /// </summary>
  public void SetNeutralPosition() {
    QuaviTraPINVOKE.vrNode3D_SetNeutralPosition(swigCPtr);
  }

  public void SetNeutralOrientation() {
    QuaviTraPINVOKE.vrNode3D_SetNeutralOrientation(swigCPtr);
  }

  public void SetNeutralTransformation() {
    QuaviTraPINVOKE.vrNode3D_SetNeutralTransformation(swigCPtr);
  }

  /// <summary>
  /// Returns the native flag unchanged; with no exception check, the boolean is the only outcome
  /// reported here.
  /// </summary>
  public bool CalibrateParent() {
    bool ret = QuaviTraPINVOKE.vrNode3D_CalibrateParent(swigCPtr);
    return ret;
  }

  public bool IsFiltered() {
    bool ret = QuaviTraPINVOKE.vrNode3D_IsFiltered(swigCPtr);
    return ret;
  }

  public void SetFiltered(bool iIsFiltered) {
    QuaviTraPINVOKE.vrNode3D_SetFiltered__SWIG_0(swigCPtr, iIsFiltered);
  }

  /// <summary>
  /// The argument-free overload uses its own native entry point, so the flag value it sets is
  /// decided natively.
  /// </summary>
  public void SetFiltered() {
    QuaviTraPINVOKE.vrNode3D_SetFiltered__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Sends the filter's handle without changing the managed wrapper's ownership; null sends a zero
  /// pointer.
  /// </summary>
  public void SetFilter(vrFilter iFilter) {
    QuaviTraPINVOKE.vrNode3D_SetFilter(swigCPtr, vrFilter.getCPtr(iFilter));
  }

  /// <summary>
  /// Returns a new non-owning wrapper on each call, or null for a zero pointer.
  /// </summary>
  public vrFilter GetFilter() {
    IntPtr cPtr = QuaviTraPINVOKE.vrNode3D_GetFilter(swigCPtr);
    vrFilter ret = (cPtr == IntPtr.Zero) ? null : new vrFilter(cPtr, false);
    return ret;
  }

}
