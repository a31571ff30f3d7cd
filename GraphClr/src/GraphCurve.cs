using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GraphClr
{
	public partial class GraphCurve : IDisposable
	{
		public enum ShapeEnum
		{
			ShapeDefault,
			ShapeNone,
			ShapeCircle,
			ShapeSquare,
			ShapeTriangle,
			ShapeCustom,
			ShapeSolidCircle,
			ShapeSolidSquare,
			ShapeSolidTriangle,
			Line = ShapeNone,
			LINE = ShapeNone,
			Circle = ShapeCircle,
			CIRCLE = ShapeCircle,
			Square = ShapeSquare,
			SQUARE = ShapeSquare,
			Triangle = ShapeTriangle,
			SolidCircle = ShapeSolidCircle,
			CircleClosed = ShapeSolidCircle,
			Filled = ShapeSolidCircle,
			SquareClosed = ShapeSolidSquare,
			TriangleUpClosed = ShapeSolidTriangle,
			// Line styles: a dotted line; a line three pixels wide, plain, dashed, dotted, or with
			// a dot on each point.
			Dotted = 9,
			DOTTED = Dotted,
			ThickLine,
			ThickDashes,
			ThickDots,
			ThickLineWithDots,
			// Markers: a diamond, outlined or filled; a cross, thin or thick; and a target (circle
			// with a cross) on each point with no line between them.
			Diamond,
			DiamondOutline = Diamond,
			DiamondClosed,
			Cross,
			ThickCross,
			Targets
		}

		private unsafe Graph.IGraphCurve* _GraphCurvePtr;
		public unsafe GraphCurve(Graph.IGraphCurve* pGraphCurve)
		{
			_GraphCurvePtr = pGraphCurve;
		}

		private void ExceptionCleanup()
		{
			DisposeNative();
		}

		public unsafe Graph.IGraphCurve* GraphCurvePtr { get { return _GraphCurvePtr; } set { _GraphCurvePtr = value; } }

		/// <summary>
		/// Allows this method to handle corrupted-state exceptions, such as access violations
		/// raised from native code.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			// Both paths end in DisposeNative; only explicit disposal goes through
			// ExceptionCleanup.
			if (isDisposing)
				ExceptionCleanup();
			else
				DisposeNative();
		}

		#region IDisposable Members (continue)

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
