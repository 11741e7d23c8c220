namespace Fenvarex.Bm3.SdkAdapter
{
	public partial class ResIdeNode
	{
		/// <summary>
		/// Creates the wrapper's own native node and the two caches of its curve and texture
		/// wrappers.
		/// </summary>
		public unsafe ResIdeNode()
		{
			impl_ = Module1.CreateEditorNode();
			curve_holder_ = new cliext.CurveTable();
			texture_holder_ = new cliext.CurveTable();
		}

		~ResIdeNode()
		{
			Dispose(false);
		}
	}
}
