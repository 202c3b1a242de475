/*
 * Declares a void callback type that receives one int argument, inqs.
 */
namespace PK10.Main.Windows
{
	public delegate void ChangeAdd_QsHandler(int inqs);
}
