/*
 * Holds a native image format as a standalone disposable wrapper: width, height, pixel format and
 * bottom-up flag. vrImage uses it to build or reconfigure images. It is a root class, so it
 * declares its own ownership flag, and its Dispose releases the native object without chaining to
 * a base. Its constructors drop trailing arguments by calling separate native entry points, and
 * they check for no pending exception.
 */
using System;
using System.Runtime.InteropServices;

public class vrImageFormat : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper deletes the native object on Dispose. Dispose sets it false before the
  /// delete, so a second call skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal vrImageFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrImageFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrImageFormat() {
    Dispose();
  }

  /// <summary>
  /// Virtual, so subclasses can release their own native handles first. The lock makes a finalizer
  /// and an explicit call run one at a time.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrImageFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vrImageFormat(uint iWidth, uint iHeight, VRImagePixelFormat iPixelFormat, bool iIsBottomUp) : this(MiddleVRPINVOKE.new_vrImageFormat__SWIG_0(iWidth, iHeight, (int)iPixelFormat, iIsBottomUp), true) {
  }

  public vrImageFormat(uint iWidth, uint iHeight, VRImagePixelFormat iPixelFormat) : this(MiddleVRPINVOKE.new_vrImageFormat__SWIG_1(iWidth, iHeight, (int)iPixelFormat), true) {
  }

  public vrImageFormat(uint iWidth, uint iHeight) : this(MiddleVRPINVOKE.new_vrImageFormat__SWIG_2(iWidth, iHeight), true) {
  }

  public vrImageFormat(uint iWidth) : this(MiddleVRPINVOKE.new_vrImageFormat__SWIG_3(iWidth), true) {
  }

  public vrImageFormat() : this(MiddleVRPINVOKE.new_vrImageFormat__SWIG_4(), true) {
  }

  public uint GetWidth() {
    uint ret = MiddleVRPINVOKE.vrImageFormat_GetWidth(swigCPtr);
    return ret;
  }

  public uint GetHeight() {
    uint ret = MiddleVRPINVOKE.vrImageFormat_GetHeight(swigCPtr);
    return ret;
  }

  public VRImagePixelFormat GetPixelFormat() {
    VRImagePixelFormat ret = (VRImagePixelFormat)MiddleVRPINVOKE.vrImageFormat_GetPixelFormat(swigCPtr);
    return ret;
  }

  public bool IsBottomUp() {
    bool ret = MiddleVRPINVOKE.vrImageFormat_IsBottomUp(swigCPtr);
    return ret;
  }

  public void SetWidth(uint iWidth) {
    MiddleVRPINVOKE.vrImageFormat_SetWidth(swigCPtr, iWidth);
  }

  public void SetHeight(uint iHeight) {
    MiddleVRPINVOKE.vrImageFormat_SetHeight(swigCPtr, iHeight);
  }

  public void SetPixelFormat(VRImagePixelFormat iPixelFormat) {
    MiddleVRPINVOKE.vrImageFormat_SetPixelFormat(swigCPtr, (int)iPixelFormat);
  }

  public void SetBottomUp(bool iIsBottomUp) {
    MiddleVRPINVOKE.vrImageFormat_SetBottomUp(swigCPtr, iIsBottomUp);
  }

}
