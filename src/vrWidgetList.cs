/// <summary>
/// Wraps a native list widget that holds its entries in a vrValue along with a selected index, plus
/// an optional parent, label and command. The list is passed by pointer on construction and in
/// SetList. GetList returns a new vrValue with ownership, so disposing the result deletes only that
/// returned native value. The selection is a signed int that is read and written with no
/// pending-error check.
/// </summary>
public class vrWidgetList : vrWidget {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal vrWidgetList(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWidgetList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWidgetList obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrWidgetList() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Ownership is cleared before the delete, so vrWidget.Dispose, called below, does not
        // delete the same object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWidgetList(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each of the six constructors drops one more trailing argument, down to a name alone; a null
  /// list or command arrives as a zero pointer.
  /// </summary>
  public vrWidgetList(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand, vrValue iList, int iSelectedIndex) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_0(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand), vrValue.getCPtr(iList), iSelectedIndex), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetList(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand, vrValue iList) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_1(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand), vrValue.getCPtr(iList)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetList(string iName, vrWidget iParent, string iLabel, vrCommandBase iCommand) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_2(iName, vrWidget.getCPtr(iParent), iLabel, vrCommandBase.getCPtr(iCommand)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetList(string iName, vrWidget iParent, string iLabel) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_3(iName, vrWidget.getCPtr(iParent), iLabel), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetList(string iName, vrWidget iParent) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_4(iName, vrWidget.getCPtr(iParent)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWidgetList(string iName) : this(QuaviTraPINVOKE.new_vrWidgetList__SWIG_5(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue GetList() {
    // Wrapped with ownership, so disposing the result deletes the native value it points to.
    vrValue ret = new vrValue(QuaviTraPINVOKE.vrWidgetList_GetList(swigCPtr), true);
    return ret;
  }

  public void SetList(vrValue iList) {
    // Any error recorded while the native side takes the list is rethrown here.
    QuaviTraPINVOKE.vrWidgetList_SetList(swigCPtr, vrValue.getCPtr(iList));
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSelectedIndex() {
    int ret = QuaviTraPINVOKE.vrWidgetList_GetSelectedIndex(swigCPtr);
    return ret;
  }

  public void SetSelectedIndex(int iIndex) {
    // The index is signed and forwarded unchecked, so native code decides what negative or
    // out-of-range values mean.
    QuaviTraPINVOKE.vrWidgetList_SetSelectedIndex(swigCPtr, iIndex);
  }
}
