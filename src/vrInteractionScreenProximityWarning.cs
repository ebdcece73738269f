/*
 * Wraps a native screen-proximity-warning interaction. Nodes are registered with StartWatchingNode
 * and StopWatchingNode, and the watch list and contact lists are read through count-plus-index
 * pairs. Contacts come in three groups: current, added and removed. Each group exposes a count, a
 * node getter and a screen getter. Every call forwards swigCPtr to MiddleVRPINVOKE. Returned nodes
 * and screens are wrapped without ownership, and a zero pointer becomes null. Disposal follows the
 * same two-layer pattern as the other wrappers: this class's pointer first, then base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteractionScreenProximityWarning : vrInteraction {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base vrInteraction wrapper gets the upcast address; swigCPtr keeps the derived one for the
  /// calls below.
  /// </summary>
  internal vrInteractionScreenProximityWarning(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionScreenProximityWarning_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionScreenProximityWarning obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteractionScreenProximityWarning() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing ownership before the delete, and zeroing the handle afterwards, keeps a
          // second Dispose from deleting the native object again.
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteractionScreenProximityWarning(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrInteractionScreenProximityWarning(string iName) : this(MiddleVRPINVOKE.new_vrInteractionScreenProximityWarning(iName), true) {
    // Native creation errors surface here as a rethrown pending exception rather than inside the
    // native call.
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetNearDistance(float iDistance) {
    MiddleVRPINVOKE.vrInteractionScreenProximityWarning_SetNearDistance(swigCPtr, iDistance);
  }

  public float GetNearDistance() {
    float ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetNearDistance(swigCPtr);
    return ret;
  }

  public void StartWatchingNode(vrNode3D iNode) {
    // A null node is passed as a zero pointer through getCPtr; what the native side does with it
    // is decided there.
    MiddleVRPINVOKE.vrInteractionScreenProximityWarning_StartWatchingNode(swigCPtr, vrNode3D.getCPtr(iNode));
  }

  public void StopWatchingNode(vrNode3D iNode) {
    MiddleVRPINVOKE.vrInteractionScreenProximityWarning_StopWatchingNode(swigCPtr, vrNode3D.getCPtr(iNode));
  }

  public bool IsNodeWatched(vrNode3D iNode) {
    bool ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_IsNodeWatched(swigCPtr, vrNode3D.getCPtr(iNode));
    return ret;
  }

  /// <summary>
  /// Iterate the watch list with indices from 0 to this count minus one. GetNodeToWatch forwards
  /// the index without any range check of its own.
  /// </summary>
  public uint GetNodesToWatchNb() {
    uint ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetNodesToWatchNb(swigCPtr);
    return ret;
  }

  public vrNode3D GetNodeToWatch(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetNodeToWatch(swigCPtr, iIndex);
    // The watched node is wrapped with ownership false, so disposing it is not meant to delete the
    // native node.
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public uint GetContactsNb() {
    uint ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetContactsNb(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index goes straight to native code. The only null handling here is for a zero pointer
  /// coming back.
  /// </summary>
  public vrNode3D GetContactNode(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetContactNode(swigCPtr, iIndex);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Screens follow the same rule as nodes: a zero pointer becomes null, and anything else is
  /// wrapped with ownership false.
  /// </summary>
  public vrScreen GetContactScreen(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetContactScreen(swigCPtr, iIndex);
    vrScreen ret = (cPtr == IntPtr.Zero) ? null : new vrScreen(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Added contacts have their own count and index space, separate from GetContactsNb. An index
  /// valid in one list says nothing about the others.
  /// </summary>
  public uint GetAddedContactsNb() {
    uint ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetAddedContactsNb(swigCPtr);
    return ret;
  }

  public vrNode3D GetAddedContactNode(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetAddedContactNode(swigCPtr, iIndex);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public vrScreen GetAddedContactScreen(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetAddedContactScreen(swigCPtr, iIndex);
    vrScreen ret = (cPtr == IntPtr.Zero) ? null : new vrScreen(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Removed contacts likewise use their own count, read before indexing GetRemovedContactNode or
  /// GetRemovedContactScreen.
  /// </summary>
  public uint GetRemovedContactsNb() {
    uint ret = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetRemovedContactsNb(swigCPtr);
    return ret;
  }

  public vrNode3D GetRemovedContactNode(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetRemovedContactNode(swigCPtr, iIndex);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public vrScreen GetRemovedContactScreen(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionScreenProximityWarning_GetRemovedContactScreen(swigCPtr, iIndex);
    vrScreen ret = (cPtr == IntPtr.Zero) ? null : new vrScreen(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards to native code with no arguments besides the handle; any effect on the contact counts
  /// is decided there.
  /// </summary>
  public void ClearContactsEvents() {
    MiddleVRPINVOKE.vrInteractionScreenProximityWarning_ClearContactsEvents(swigCPtr);
  }

}
