/// <summary>
/// Declares integer-valued enumerations for cluster state, input event flags, property flags,
/// synchronization time, log levels, 3D engines, mouse buttons, signed axis directions and stereo
/// modes; the event and property flag sets use distinct powers of two, so their members can be
/// OR-ed into bit masks.
/// </summary>
public enum VRClusterState
{
	/// <summary>
	/// Only the unknown and error states are negative, so a test for a value below zero selects
	/// exactly these two.
	/// </summary>
	VRClusterState_Unknown			      = -2,
	VRClusterState_Error            = -1,

	VRClusterState_Uninitialized	  = 0,
	VRClusterState_Initialized	    = 1,
	
	// Server states
	VRClusterState_ServerSpawningClients      = 2,
	VRClusterState_ServerWaitingForClients    = 3,
	VRClusterState_ServerReady                = 4,
	VRClusterState_ServerSynchronizing        = 5,
	VRClusterState_ServerWaitingForAck        = 6,
	VRClusterState_ServerWaitingForBarrier    = 7,

	// Client states
	VRClusterState_Client			              = 8
}

public enum VRButtonEventFlags
{
	/// <summary>
	/// Pressed and state-changed together give 1 | 4 = 5.
	/// </summary>
	VRButtonEventPressedFlag		  = 1,
	VRButtonEventReleasedFlag		  = 2,
	VRButtonEventStateChangedFlag	= 4,
}

public enum VRTrackerEventFlags
{
	VRTrackerEvent_Moved	= 1,
}

public enum VRAxisEventFlags
{
	VRAxisEvent_Moved = 1,
}

public enum VRObjectEventEnum
{
	VRObjectEvent_Init	  = 0,
	VRObjectEvent_Destroy = 1,
}

public enum VRPropertyFlags
{
	/// <summary>
	/// Zero sets no bits; the other flags are powers of two up to 32, so any combination fits in
	/// six bits.
	/// </summary>
	VRProperty_DefaultFlags			          = 0,
	VRProperty_DontSaveFlag			          = 1,
	VRProperty_DontSynchronizeFlag	      = 2,
	VRProperty_GraphInvisibleFlag	        = 4,
	VRProperty_GUIInvisibleFlag		        = 8,
	VRProperty_GUIDisabledFlag		        = 16,
    VRProperty_GUIAdvancedFlag            = 32,
};

public enum VRSynchroTimeEnum
{
	VRSynchroTime_PreFrame = 0,
	VRSynchroTime_EndFrame = 1,
}

public enum VRLogLevelEnum
{
	/// <summary>
	/// Values rise from Critical at -1 to Debug4 at 7, so levels can be compared numerically.
	/// </summary>
	VRLogLevel_Critical		= -1,
	VRLogLevel_Error		= 0,
	VRLogLevel_Warning		= 1,
	VRLogLevel_Info			= 2,
	VRLogLevel_Debug		= 3,
	VRLogLevel_Debug1		= 4,
	VRLogLevel_Debug2		= 5,
	VRLogLevel_Debug3		= 6,
	VRLogLevel_Debug4		= 7,
}

public enum VR3DEngine
{
	VR3DEngine_Current			= -1,
	VR3DEngine_OpenGL			= 0,
	VR3DEngine_DirectX			= 1,
	VR3DEngine_OSG				= 2,
	VR3DEngine_Unity3D			= 3,
	/// <summary>
	/// Default has the same value as OSG, 2, so the two compare equal.
	/// </summary>
	VR3DEngine_Default			= VR3DEngine_OSG,
};

public enum VRMouseButton
{
	VRMouseButton_Left = 0,
	VRMouseButton_Right = 1,
	VRMouseButton_Middle = 2,
}

/// <summary>
/// Negating a value gives the opposite direction, for example X is 1 and NX is -1, and the absolute
/// value gives the axis.
/// </summary>
public enum VRCS
{
	/*! X direction
	*/
	VRCS_X       =  1,

	/*! Y direction
	*/
	VRCS_Y       =  2,

	/*! Z direction
	*/
	VRCS_Z       =  3,

	/*! -X direction
	*/
	VRCS_NX      = -1,

	/*! -Y direction
	*/
	VRCS_NY      = -2,

	/*! -Z direction
	*/
	VRCS_NZ      = -3,
};

public enum VRStereoMode
{
	VRStereoMode_QuadBuffer = 0,
	/// <summary>
	/// Values are not contiguous: 1 and 2 are unused.
	/// </summary>
	VRStereoMode_SideBySide = 3,
}
