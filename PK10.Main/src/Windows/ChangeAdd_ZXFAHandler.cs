/*
 * Declares a void callback type that carries a single string argument, zxfags.
 */
namespace PK10.Main.Windows
{
	public delegate void ChangeAdd_ZXFAHandler(string zxfags);
}
