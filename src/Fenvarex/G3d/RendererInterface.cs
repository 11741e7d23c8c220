namespace Fenvarex.G3d
{
	/// <summary>
	/// The renderer a DrawInfo hands to shader drawing code.
	/// </summary>
	public interface RendererInterface
	{
	}
}
