namespace Belrilio.Parser
{
	/// <summary>
	/// Receives the statements of a FileParser run: the tokens of each statement, and where in the
	/// text the statement (extract) and its assigned value (assign) lie.
	/// </summary>
	public abstract class FileParserHandler
	{
		protected int mAssignPos;
		protected int mAssignLen;
		protected int mExtractPos;
		protected int mExtractLen;

		public abstract void Execute(string[] tokens);

		public void SetAssignPos(int pos)
		{
			mAssignPos = pos;
		}

		public void SetAssignLen(int len)
		{
			mAssignLen = len;
		}

		public void SetExtractPos(int pos)
		{
			mExtractPos = pos;
		}

		public void SetExtractLen(int len)
		{
			mExtractLen = len;
		}
	}
}
