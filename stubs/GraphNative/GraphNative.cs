// Stand-in for the native chart engine that part 001 (GraphClr) wrapped as a C++/CLI assembly.
// The engine is not here: GraphClr draws its charts itself in managed code. These are empty
// placeholders for the native types whose pointers the wrapper classes still hold and pass on:
// the engine's chart, axis and curve objects, its range end-point enum, and the two bridge objects
// through which it called back into an axis (range drags, label formatting).
namespace Graph
{
	public struct IGraphCtrl { }
	public struct IGraphAxis { }
	public struct IGraphCurve { }
	public enum CAxisRangeValue { }
}

namespace GraphClr
{
	public struct GraphAxisHandler { }
	public struct GraphAxisFormatHandler { }
}
