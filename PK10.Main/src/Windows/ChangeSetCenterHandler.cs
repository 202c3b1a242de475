/*
 * Declares a void callback type handed a List<int>, modeif, which handlers receive by reference.
 */
using System.Collections.Generic;

namespace PK10.Main.Windows
{
	public delegate void ChangeSetCenterHandler(List<int> modeif);
}
