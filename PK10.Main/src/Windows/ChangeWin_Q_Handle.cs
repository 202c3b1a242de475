/*
 * Declares a void callback type that takes one bool argument named retun.
 */
namespace PK10.Main.Windows
{
	public delegate void ChangeWin_Q_Handle(bool retun);
}
