// Stand-in for the capture engine's native CVideoHookingTextProvider class, which this library
// only holds by pointer: an empty struct.
public struct CVideoHookingTextProvider
{
}
