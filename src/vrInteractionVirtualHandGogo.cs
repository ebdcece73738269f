/*
 * Wraps a native Gogo virtual-hand interaction. It holds a head node, real and virtual hand nodes,
 * and three float distances: start, real maximum and virtual maximum. The distance setters forward
 * their values unchecked, and each getter reads back from native code. Node setters and getters
 * here use Gogo-specific entry points, distinct from the direct-hand wrapper's calls of the same
 * names. Disposal chains through vrInteractionVirtualHand to vrInteraction.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteractionVirtualHandGogo : vrInteractionVirtualHand {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base virtual-hand wrapper receives the upcast address; swigCPtr keeps the Gogo address for
  /// the calls below.
  /// </summary>
  internal vrInteractionVirtualHandGogo(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionVirtualHandGogo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteractionVirtualHandGogo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteractionVirtualHandGogo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this layer's handle is zeroed, so the base layers release their own pointers
      // last.
      base.Dispose();
    }
  }

  public vrInteractionVirtualHandGogo(string iName) : this(MiddleVRPINVOKE.new_vrInteractionVirtualHandGogo(iName), true) {
    // Errors raised while creating the native object are rethrown here from the pending-exception
    // slot.
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeadNode(vrNode3D iHeadNode) {
    // A null head node is sent as IntPtr.Zero via getCPtr.
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetHeadNode(swigCPtr, vrNode3D.getCPtr(iHeadNode));
  }

  public vrNode3D GetHeadNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetHeadNode(swigCPtr);
    // The head node is wrapped with the ownership flag false, so this getter never hands the
    // caller ownership of the native node.
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void SetGogoStartDistance(float iDistance) {
    // No range or sign check is made on the distance before it reaches native code; the same holds
    // for the two maximum setters.
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetGogoStartDistance(swigCPtr, iDistance);
  }

  public float GetGogoStartDistance() {
    float ret = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetGogoStartDistance(swigCPtr);
    return ret;
  }

  public void SetRealDistanceMax(float iDistance) {
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetRealDistanceMax(swigCPtr, iDistance);
  }

  public float GetRealDistanceMax() {
    float ret = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetRealDistanceMax(swigCPtr);
    return ret;
  }

  public void SetVirtualDistanceMax(float iDistance) {
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetVirtualDistanceMax(swigCPtr, iDistance);
  }

  public float GetVirtualDistanceMax() {
    float ret = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetVirtualDistanceMax(swigCPtr);
    return ret;
  }

  public void SetRealHandNode(vrNode3D iRealHandNode) {
    // This entry point is the Gogo one even though the method name matches
    // vrInteractionVirtualHandDirect.SetRealHandNode.
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetRealHandNode(swigCPtr, vrNode3D.getCPtr(iRealHandNode));
  }

  public vrNode3D GetRealHandNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetRealHandNode(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void SetVirtualHandNode(vrNode3D iVirtualHandNode) {
    MiddleVRPINVOKE.vrInteractionVirtualHandGogo_SetVirtualHandNode(swigCPtr, vrNode3D.getCPtr(iVirtualHandNode));
  }

  public vrNode3D GetVirtualHandNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHandGogo_GetVirtualHandNode(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

}
