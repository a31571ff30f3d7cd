/*
 * Wraps a native graph control pointer and keeps five axis slots indexed by
 * GraphAxis.PositionEnum. Its short overloads fill in default arguments before calling fuller
 * overloads.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphClr
{
	public partial class GraphCtrl : IDisposable
	{
		private GraphAxis[] Axis;
		private unsafe Graph.IGraphCtrl* _GraphCtrlPtr;
		public unsafe GraphCtrl(Graph.IGraphCtrl* pGraphCtrl)
		{
			_GraphCtrlPtr = pGraphCtrl;
			// The five slots match the base PositionEnum values 0 to 4, and they start as null.
			Axis = new GraphAxis[5];
		}

		private void Execption()
		{
		}

		public unsafe Graph.IGraphCtrl* GraphCtrlPtr { get { return _GraphCtrlPtr; } set { _GraphCtrlPtr = value; } }

		public virtual unsafe void ShowProperties()
		{
			ShowProperties(0);
		}

		/// <summary>
		/// Bottom gives index 3. An empty slot returns null.
		/// </summary>
		public virtual GraphAxis GetAxis(GraphAxis.PositionEnum Pos)
		{
			return Axis[(int)Pos];
		}

		/// <summary>
		/// The last argument defaults to 1.
		/// </summary>
		public virtual Int32 AddLabel(string szText, double x, double y, [MarshalAs(UnmanagedType.U1)] bool bFocusing)
		{
			return AddLabel(szText, x, y, bFocusing, 1);
		}

		/// <summary>
		/// bFocusing defaults to true.
		/// </summary>
		public virtual Int32 AddLabel(string szText, double x, double y)
		{
			return AddLabel(szText, x, y, true);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Execption runs only when A_0 is true.
			if (A_0)
				Execption();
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
