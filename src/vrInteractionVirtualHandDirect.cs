/*
 * Wraps a native direct virtual-hand interaction configured with a real-hand node and a
 * virtual-hand node. Both setters pass the node's pointer through vrNode3D.getCPtr. Both getters
 * wrap the result without ownership. Disposal runs through three layers: this class, then
 * vrInteractionVirtualHand, then vrInteraction.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteractionVirtualHandDirect : vrInteractionVirtualHand {
  private HandleRef swigCPtr;

  /// <summary>
  /// The address is upcast to the virtual-hand type for the base wrapper, which upcasts again for
  /// its own base.
  /// </summary>
  internal vrInteractionVirtualHandDirect(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionVirtualHandDirect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionVirtualHandDirect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteractionVirtualHandDirect() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Only an owning wrapper, such as one made by the public constructor, reaches this
          // delete. Wrappers built with ownership false only zero their handle.
          MiddleVRPINVOKE.delete_vrInteractionVirtualHandDirect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Chains to vrInteractionVirtualHand.Dispose, which releases its upcast handle and then
      // calls its own base.
      base.Dispose();
    }
  }

  public vrInteractionVirtualHandDirect(string iName) : this(MiddleVRPINVOKE.new_vrInteractionVirtualHandDirect(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRealHandNode(vrNode3D iRealHandNode) {
    // A null node becomes a zero pointer here; no other check is made before the native call.
    MiddleVRPINVOKE.vrInteractionVirtualHandDirect_SetRealHandNode(swigCPtr, vrNode3D.getCPtr(iRealHandNode));
  }

  public vrNode3D GetRealHandNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHandDirect_GetRealHandNode(swigCPtr);
    // A zero pointer returns null, so callers must handle an unset real-hand node.
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void SetVirtualHandNode(vrNode3D iVirtualHandNode) {
    MiddleVRPINVOKE.vrInteractionVirtualHandDirect_SetVirtualHandNode(swigCPtr, vrNode3D.getCPtr(iVirtualHandNode));
  }

  public vrNode3D GetVirtualHandNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHandDirect_GetVirtualHandNode(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

}
