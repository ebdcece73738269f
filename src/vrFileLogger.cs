/*
 * Exposes a native file logger as a log listener. It is built from a file name, from a name and a
 * path, or from nothing, and then receives messages through LogMessage, which passes text and
 * level to the native side. Each constructor takes ownership of the new native object. The
 * constructors that take strings rethrow any exception the native call left pending.
 */
using System;
using System.Runtime.InteropServices;

public class vrFileLogger : vrLogListener {
  private HandleRef swigCPtr;

  internal vrFileLogger(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrFileLogger_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrFileLogger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrFileLogger() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrFileLogger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Static, so it needs no logger instance. The pending-exception check turns a native failure
  /// into a managed throw instead of returning the flag.
  /// </summary>
  public static bool TestFileExistence(string iFilename) {
    bool ret = MiddleVRPINVOKE.vrFileLogger_TestFileExistence(iFilename);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public vrFileLogger(string iFilename, string iPath) : this(MiddleVRPINVOKE.new_vrFileLogger__SWIG_0(iFilename, iPath), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrFileLogger(string iFilename) : this(MiddleVRPINVOKE.new_vrFileLogger__SWIG_1(iFilename), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other constructors, it checks for no pending exception after the native call.
  /// </summary>
  public vrFileLogger() : this(MiddleVRPINVOKE.new_vrFileLogger__SWIG_2(), true) {
  }

  public override void LogMessage(string iMsg, int iLevel) {
    MiddleVRPINVOKE.vrFileLogger_LogMessage(swigCPtr, iMsg, iLevel);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetFileName() {
    string ret = MiddleVRPINVOKE.vrFileLogger_GetFileName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The flag comes straight from the native call. A pending native exception is thrown before the
  /// flag is returned.
  /// </summary>
  public bool ChangeFile(string iFilename) {
    bool ret = MiddleVRPINVOKE.vrFileLogger_ChangeFile(swigCPtr, iFilename);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteFile() {
    bool ret = MiddleVRPINVOKE.vrFileLogger_DeleteFile(swigCPtr);
    return ret;
  }

  public bool IsCreated() {
    bool ret = MiddleVRPINVOKE.vrFileLogger_IsCreated(swigCPtr);
    return ret;
  }

}
