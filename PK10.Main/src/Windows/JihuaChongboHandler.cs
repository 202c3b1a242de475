/*
 * Declares a void callback type that passes one string argument, data.
 */
namespace PK10.Main.Windows
{
	public delegate void JihuaChongboHandler(string data);
}
