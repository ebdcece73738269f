/*
 * A log listener whose native side keeps messages as text; GetBuffer reads that text, optionally
 * clearing it, and ClearBuffer empties it without reading.
 */
using System;
using System.Runtime.InteropServices;

public class vrBufferLogger : vrLogListener {
  private HandleRef swigCPtr;

  internal vrBufferLogger(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrBufferLogger_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrBufferLogger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrBufferLogger() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrBufferLogger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrBufferLogger() : this(MiddleVRPINVOKE.new_vrBufferLogger(), true) {
  }

  public string GetBuffer(bool iClearBuffer) {
    string ret = MiddleVRPINVOKE.vrBufferLogger_GetBuffer__SWIG_0(swigCPtr, iClearBuffer);
    return ret;
  }

  /// <summary>
  /// Forwards to a separate native overload that takes no clearing flag, so whether it clears is
  /// decided natively.
  /// </summary>
  public string GetBuffer() {
    string ret = MiddleVRPINVOKE.vrBufferLogger_GetBuffer__SWIG_1(swigCPtr);
    return ret;
  }

  public void ClearBuffer() {
    MiddleVRPINVOKE.vrBufferLogger_ClearBuffer(swigCPtr);
  }

  /// <summary>
  /// Overrides vrLogListener.LogMessage with this class's own native entry point, so a call through
  /// a vrLogListener reference still reaches the buffering logger; errors raised natively come back
  /// as a thrown exception.
  /// </summary>
  public override void LogMessage(string iMsg, int iLevel) {
    MiddleVRPINVOKE.vrBufferLogger_LogMessage(swigCPtr, iMsg, iLevel);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }
}
