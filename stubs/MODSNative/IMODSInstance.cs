// Stand-in for the native model engine's instance (a C++ object the wrapper held by pointer).
// The engine is not rebuilt: MODSClr computes the model itself, so this placeholder has no members
// and the pointer to it is never assigned.
namespace MODSClr
{
    public struct IMODSInstance
    {
    }
}
