/*
 * Declares a callback type with no parameters and no return value.
 */
namespace PK10.Main.Windows
{
	public delegate void Csh_main_Hander();
}
