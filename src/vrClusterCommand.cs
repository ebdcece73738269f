/*
 * Wraps a native command line made from a string. The public constructor creates the command and
 * owns it, and the internal one wraps an existing pointer with the ownership it is given. Dispose,
 * which the finalizer also runs, deletes the command only while it is owned.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A command line that the cluster manager is asked to run on its machines.
/// </summary>
public class vrClusterCommand : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrClusterCommand(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrClusterCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrClusterCommand() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrClusterCommand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrClusterCommand(string iCommandLine) : this(MiddleVRPINVOKE.new_vrClusterCommand(iCommandLine), true) {
    // Errors from the native constructor come back as a pending exception and are thrown here; the
    // tests expect ArgumentNullException for a null line.
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }
}
