/*
 * Declares a void callback type that receives one string argument, treename.
 */
namespace PK10.Main.page
{
	public delegate void TreeItemClickHandler(string treename);
}
