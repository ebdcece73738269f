/*
 * Wraps a native wand-joystick navigation interaction in a managed class. Each setter and getter
 * passes swigCPtr and its arguments to the matching MiddleVRPINVOKE entry point. The public
 * constructor creates a native object that this wrapper owns. Node getters wrap pointers without
 * taking ownership. Dispose runs explicitly or from the finalizer; it releases this class's
 * pointer first, then base.Dispose releases the upcast one.
 */
using System;
using System.Runtime.InteropServices;

public class vrInteractionNavigationWandJoystick : vrInteractionNavigation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast address and keeps its own handle, while swigCPtr keeps the
  /// derived address that this class's calls use.
  /// </summary>
  internal vrInteractionNavigationWandJoystick(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrInteractionNavigationWandJoystick obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrInteractionNavigationWandJoystick() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete and the handle is zeroed after it, so a repeated
          // Dispose skips the delete.
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrInteractionNavigationWandJoystick(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // With finalization suppressed, the finalizer cannot run Dispose again after an explicit
      // call.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrInteractionNavigationWandJoystick(string iName) : this(MiddleVRPINVOKE.new_vrInteractionNavigationWandJoystick(iName), true) {
    // A native failure during creation is recorded as a pending exception and rethrown here, after
    // the wrapper already exists.
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDirectionReferenceNode(vrNode3D iDirectionReferenceNode) {
    // getCPtr maps a null node to IntPtr.Zero, so clearing the reference node reaches native code
    // as a zero pointer.
    MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_SetDirectionReferenceNode(swigCPtr, vrNode3D.getCPtr(iDirectionReferenceNode));
  }

  public vrNode3D GetDirectionReferenceNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_GetDirectionReferenceNode(swigCPtr);
    // A zero pointer yields null. Any other pointer is wrapped with the ownership flag false, the
    // same flag Dispose tests before deleting.
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void SetTurnAroundNode(vrNode3D iTurnAroundNode) {
    MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_SetTurnAroundNode(swigCPtr, vrNode3D.getCPtr(iTurnAroundNode));
  }

  public vrNode3D GetTurnAroundNode() {
    IntPtr cPtr = MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_GetTurnAroundNode(swigCPtr);
    vrNode3D ret = (cPtr == IntPtr.Zero) ? null : new vrNode3D(cPtr, false);
    return ret;
  }

  public void SetTranslationSpeed(float iSpeed) {
    MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_SetTranslationSpeed(swigCPtr, iSpeed);
  }

  public float GetTranslationSpeed() {
    float ret = MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_GetTranslationSpeed(swigCPtr);
    return ret;
  }

  public void SetRotationSpeed(float iRotationSpeed) {
    MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_SetRotationSpeed(swigCPtr, iRotationSpeed);
  }

  public float GetRotationSpeed() {
    float ret = MiddleVRPINVOKE.vrInteractionNavigationWandJoystick_GetRotationSpeed(swigCPtr);
    return ret;
  }

}
