/// <summary>
/// Kind of data a vrValue holds, as vrValue.GetType reports it.
/// </summary>
public enum vrValueType
{
	VRValueType_Invalid		= 0,
	VRValueType_Bool		= 1,
	VRValueType_Number		= 2,
	VRValueType_String		= 3,
	VRValueType_Vec2		= 4,
	VRValueType_Vec3		= 5,
	VRValueType_Vec4		= 6,
	VRValueType_Quat		= 7,
	VRValueType_Matrix		= 8,
	VRValueType_VrObject	= 9,
	VRValueType_List		= 10,
	VRValueType_Map			= 11,
	VRValueType_Buffer		= 12,
}
