/*
 * A plain list of test nodes, plus event args that carry a node together with its new index.
 */
using System;
using System.Collections.Generic;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
	public class TestNodeContainer : List<TestNode>
	{
	}

	public class TestNodeIndexChanged : EventArgs
	{
		public int NewIndex { get; set; }
		public TestNode Node { get; set; }

		public TestNodeIndexChanged(TestNode node, int newIndex)
		{
			Node = node;
			NewIndex = newIndex;
		}
	}
}
