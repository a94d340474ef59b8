namespace Telnorel
{
	/// <summary>
	/// A stream kept in b4p.htStreams, closed by its key.
	/// </summary>
	public interface IStream
	{
		void Close();
	}
}
