/*
 * Wraps a native image with a name, width, height, pixel format and bottom-up flag. It also holds
 * settings named for distribution codec, thread count and lossy quality. Constructors with fewer
 * arguments call separate native entry points, so the missing values are set natively; one
 * constructor takes them from a vrImageFormat instead. Static helpers compute pixel, line and
 * buffer sizes from a format without an instance. Pixel data is reached either as a raw native
 * pointer or by passing a caller buffer to GetReadBufferData.
 */
using System;
using System.Runtime.InteropServices;

public class vrImage : vrObject {
  private HandleRef swigCPtr;

  internal vrImage(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrImage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrImage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrImage() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrImage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// By the time the pending-exception check throws, the this(...) call has already stored an
  /// owning handle, so the finalizer still releases whatever native pointer was returned.
  /// </summary>
  public vrImage(string iName, uint iWidth, uint iHeight, VRImagePixelFormat iPixelFormat, bool iIsBottomUp) : this(MiddleVRPINVOKE.new_vrImage__SWIG_0(iName, iWidth, iHeight, (int)iPixelFormat, iIsBottomUp), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImage(string iName, uint iWidth, uint iHeight, VRImagePixelFormat iPixelFormat) : this(MiddleVRPINVOKE.new_vrImage__SWIG_1(iName, iWidth, iHeight, (int)iPixelFormat), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImage(string iName, uint iWidth, uint iHeight) : this(MiddleVRPINVOKE.new_vrImage__SWIG_2(iName, iWidth, iHeight), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImage(string iName, uint iWidth) : this(MiddleVRPINVOKE.new_vrImage__SWIG_3(iName, iWidth), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImage(string iName) : this(MiddleVRPINVOKE.new_vrImage__SWIG_4(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImage(string iName, vrImageFormat iImageFormat) : this(MiddleVRPINVOKE.new_vrImage__SWIG_5(iName, vrImageFormat.getCPtr(iImageFormat)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All three size helpers are static and pass the format as its int value, so they depend on no
  /// image state.
  /// </summary>
  public static uint GetPixelSize(VRImagePixelFormat iPixelFormat) {
    uint ret = MiddleVRPINVOKE.vrImage_GetPixelSize((int)iPixelFormat);
    return ret;
  }

  public static uint GetLineSize(uint iWidth, VRImagePixelFormat iPixelFormat) {
    uint ret = MiddleVRPINVOKE.vrImage_GetLineSize(iWidth, (int)iPixelFormat);
    return ret;
  }

  public static uint GetBufferSize(uint iWidth, uint iHeight, VRImagePixelFormat iPixelFormat) {
    uint ret = MiddleVRPINVOKE.vrImage_GetBufferSize(iWidth, iHeight, (int)iPixelFormat);
    return ret;
  }

  public void SetImageFormat(vrImageFormat iImageFormat) {
    MiddleVRPINVOKE.vrImage_SetImageFormat(swigCPtr, vrImageFormat.getCPtr(iImageFormat));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrImageFormat GetImageFormat() {
    // Returns a new owning wrapper, so each call yields a separate object whose disposal deletes
    // the native format it received.
    vrImageFormat ret = new vrImageFormat(MiddleVRPINVOKE.vrImage_GetImageFormat(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Width and height go to the native side in one call here, while SetWidth and SetHeight each
  /// change one value.
  /// </summary>
  public void Resize(uint iWidth, uint iHeight) {
    MiddleVRPINVOKE.vrImage_Resize(swigCPtr, iWidth, iHeight);
  }

  public void SetWidth(uint iWidth) {
    MiddleVRPINVOKE.vrImage_SetWidth(swigCPtr, iWidth);
  }

  public void SetHeight(uint iHeight) {
    MiddleVRPINVOKE.vrImage_SetHeight(swigCPtr, iHeight);
  }

  public uint GetWidth() {
    uint ret = MiddleVRPINVOKE.vrImage_GetWidth(swigCPtr);
    return ret;
  }

  public uint GetHeight() {
    uint ret = MiddleVRPINVOKE.vrImage_GetHeight(swigCPtr);
    return ret;
  }

  public void SetPixelFormat(VRImagePixelFormat iPixelFormat) {
    MiddleVRPINVOKE.vrImage_SetPixelFormat(swigCPtr, (int)iPixelFormat);
  }

  public VRImagePixelFormat GetPixelFormat() {
    // The native int is cast back to the enum with no range check, so a value with no named member
    // comes through as an unnamed enum value.
    VRImagePixelFormat ret = (VRImagePixelFormat)MiddleVRPINVOKE.vrImage_GetPixelFormat(swigCPtr);
    return ret;
  }

  public void SetBottomUp(bool iIsBottomUp) {
    MiddleVRPINVOKE.vrImage_SetBottomUp(swigCPtr, iIsBottomUp);
  }

  public bool IsBottomUp() {
    bool ret = MiddleVRPINVOKE.vrImage_IsBottomUp(swigCPtr);
    return ret;
  }

  public bool HasChanged() {
    bool ret = MiddleVRPINVOKE.vrImage_HasChanged(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The pointer refers to native memory and is returned as it is. The managed side does not track
  /// its lifetime or size.
  /// </summary>
  public IntPtr GetReadBuffer() {
    IntPtr ret = MiddleVRPINVOKE.vrImage_GetReadBuffer(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the destination pointer crosses to native code, with no length, so nothing in this
  /// wrapper checks the buffer against the image size.
  /// </summary>
  public void GetReadBufferData(IntPtr oBuffer) {
    MiddleVRPINVOKE.vrImage_GetReadBufferData(swigCPtr, oBuffer);
  }

  /// <summary>
  /// The coordinates are signed ints passed unchanged, and no bounds check happens in this wrapper.
  /// </summary>
  public byte GetAlphaAtPoint(int iX, int iY) {
    byte ret = MiddleVRPINVOKE.vrImage_GetAlphaAtPoint(swigCPtr, iX, iY);
    return ret;
  }

  /// <summary>
  /// Overrides the base handler but still passes the event to the native one, then rethrows any
  /// exception it left pending.
  /// </summary>
  public override bool HandleEvent(vrEvent iEvent) {
    bool ret = MiddleVRPINVOKE.vrImage_HandleEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The codec is passed as a raw uint, with no checking in this wrapper.
  /// </summary>
  public void SetDistributionCodec(uint iCodec) {
    MiddleVRPINVOKE.vrImage_SetDistributionCodec(swigCPtr, iCodec);
  }

  public uint GetDistributionCodec() {
    uint ret = MiddleVRPINVOKE.vrImage_GetDistributionCodec(swigCPtr);
    return ret;
  }

  public void SetDistributionThreads(uint iThreads) {
    MiddleVRPINVOKE.vrImage_SetDistributionThreads(swigCPtr, iThreads);
  }

  public uint GetDistributionThreads() {
    uint ret = MiddleVRPINVOKE.vrImage_GetDistributionThreads(swigCPtr);
    return ret;
  }

  public void SetDistributionLossyQuality(uint iQuality) {
    MiddleVRPINVOKE.vrImage_SetDistributionLossyQuality(swigCPtr, iQuality);
  }

  public uint GetDistributionLossyQuality() {
    uint ret = MiddleVRPINVOKE.vrImage_GetDistributionLossyQuality(swigCPtr);
    return ret;
  }

}
