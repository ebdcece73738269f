/*
 * Lets C# delegates serve as the do and undo actions of a native command. The public constructors
 * wrap each delegate in a vrCommandDirectorImpl, a director object whose Call the native side
 * invokes. Those objects then pass down a constructor chain that creates the owning native
 * command. The directors are kept in fields so they live as long as the command, since each one
 * owns its native counterpart and would delete it if collected and finalized earlier.
 */
using System;
using System.Runtime.InteropServices;

public class vrCommand : vrCommandBase {
  private HandleRef swigCPtr;

  internal vrCommand(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrCommand_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrCommand() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrCommand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public delegate vrValue Delegate(vrValue iValue);

  /// <summary>
  /// A null undo delegate gives no undo director, so native code gets a zero pointer for it; a null
  /// do delegate still gets a director, whose Call returns an empty vrValue.
  /// </summary>
  public vrCommand(string iName, vrCommand.Delegate iDoFunc, vrCommand.Delegate iUndoFunc = null, uint iFlags = 0) : 
      this(iName, new vrCommandDirectorImpl(iDoFunc), (iUndoFunc==null)? null : new vrCommandDirectorImpl(iUndoFunc), iFlags) {
  }

  /// <summary>
  /// Lets flags be given without an undo delegate; a call such as new vrCommand(name, f, 3u) binds
  /// here because 3u cannot convert to a Delegate.
  /// </summary>
  public vrCommand(string iName, vrCommand.Delegate iDoFunc, uint iFlags) : 
      this(iName, new vrCommandDirectorImpl(iDoFunc), null, iFlags) {
  } 

  /// <summary>
  /// The casts pick the four-argument interface overload rather than this one, so the chain reaches
  /// native construction; the fields are set only after that returns.
  /// </summary>
  private vrCommand(string iName, vrCommandDirectorImpl iDoFunc, vrCommandDirectorImpl iUndoFunc = null, uint iFlags = 0) : 
      this(iName, (vrCommandDirectorInterface)iDoFunc, (vrCommandDirectorInterface)iUndoFunc, iFlags) {
    m_DoFunc = iDoFunc;
    m_UndoFunc = iUndoFunc;
  }

  private vrCommand(string iName, vrCommandDirectorImpl iDoFunc, uint iFlags) : 
  this(iName, (vrCommandDirectorInterface)iDoFunc, (vrCommandDirectorInterface)null, iFlags) {
    m_DoFunc = iDoFunc;
    m_UndoFunc = null;
  }

  /// <summary>
  /// Creates the native command with ownership and rethrows any exception recorded during native
  /// construction.
  /// </summary>
  private vrCommand(string iName, vrCommandDirectorInterface iDoDelegate, vrCommandDirectorInterface iUndoDelegate, uint iFlags) : this(QuaviTraPINVOKE.new_vrCommand__SWIG_0(iName, vrCommandDirectorInterface.getCPtr(iDoDelegate), vrCommandDirectorInterface.getCPtr(iUndoDelegate), iFlags), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  private vrCommand(string iName, vrCommandDirectorInterface iDoDelegate, vrCommandDirectorInterface iUndoDelegate) : this(QuaviTraPINVOKE.new_vrCommand__SWIG_1(iName, vrCommandDirectorInterface.getCPtr(iDoDelegate), vrCommandDirectorInterface.getCPtr(iUndoDelegate)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  private vrCommand(string iName, vrCommandDirectorInterface iDoDelegate) : this(QuaviTraPINVOKE.new_vrCommand__SWIG_2(iName, vrCommandDirectorInterface.getCPtr(iDoDelegate)), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  class vrCommandDirectorImpl : vrCommandDirectorInterface {
    Delegate m_Delegate;
    
    public vrCommandDirectorImpl(vrCommand.Delegate iDelegate) {
      m_Delegate = iDelegate;
    }

    /// <summary>
    /// Invoked from native code through the director callback, so an exception escaping here would
    /// cross into native code; instead every path returns a non-null vrValue.
    /// </summary>
    public override vrValue Call(vrValue iValue)
    {
        try
        {
            if (m_Delegate != null)
            {
                vrValue rValue = m_Delegate(iValue);

                // If the handler returns null instead of a vrValue, return an empty vrValue to prevent
                // a null reference exception to be thrown when the director call returns to the C++ code.
                if (rValue == null)
                {
                    rValue = new vrValue();
                }

                return rValue;
            }
            else
            {
                return new vrValue();
            }
        }
        catch (System.Exception e)
        {
            // Only the exception's type name and message are logged, not its stack trace.
            QuaviTra.VRLog(-1, "[X] Exception thrown within a C# command handler. Type: " + e.GetType().Name + ", Message: " + e.Message);

            // Always return a default-constructed vrValue in case of exception.
            return new vrValue();
        }
    }
  }

  /// <summary>
  /// Hold the directors for the command's lifetime; m_UndoFunc stays null when no undo delegate was
  /// given.
  /// </summary>
  private vrCommandDirectorImpl m_DoFunc;
  private vrCommandDirectorImpl m_UndoFunc;
}
