/// <summary>
/// Byte layout of one image pixel, 8 bits a channel: 3 bytes for RGB and BGR, 4 for the formats
/// with alpha.
/// </summary>
public enum VRImagePixelFormat
{
	VRImagePixelFormat_RGB		= 0,
	VRImagePixelFormat_RGBA		= 1,
	VRImagePixelFormat_BGR		= 2,
	VRImagePixelFormat_BGRA		= 3,
}
