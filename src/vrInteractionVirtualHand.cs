/*
 * Wraps a native virtual-hand interaction. It is the shared base for the direct and Gogo hand
 * wrappers. Its Dispose releases this layer's pointer and then chains to vrInteraction.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteractionVirtualHand : vrInteraction {
  private HandleRef swigCPtr;

  /// <summary>
  /// Derived wrappers pass an address already upcast to this type, and this constructor upcasts it
  /// once more for vrInteraction.
  /// </summary>
  internal vrInteractionVirtualHand(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionVirtualHand_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionVirtualHand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteractionVirtualHand() {
    Dispose();
  }

  /// <summary>
  /// The derived wrappers call this Dispose through base.Dispose, so each layer releases only its
  /// own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteractionVirtualHand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrInteractionVirtualHand(string iName) : this(MiddleVRPINVOKE.new_vrInteractionVirtualHand(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHandNode(vrNode3D iHandNode) {
    MiddleVRPINVOKE.vrInteractionVirtualHand_SetHandNode(swigCPtr, vrNode3D.getCPtr(iHandNode));
  }

  public vrNode3D GetHandNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionVirtualHand_GetHandNode(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public vrMatrix GetHandRawTransform() {
    // Unlike node getters, the matrix is wrapped with ownership true, so the caller's wrapper
    // holds the native matrix it receives.
    vrMatrix ret = new vrMatrix(MiddleVRPINVOKE.vrInteractionVirtualHand_GetHandRawTransform(swigCPtr), true);
    return ret;
  }

}
