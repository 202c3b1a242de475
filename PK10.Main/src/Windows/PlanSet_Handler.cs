/*
 * Declares a parameterless void callback type, so invoking it signals an event without passing
 * data.
 */
namespace PK10.Main.Windows
{
	public delegate void PlanSet_Handler();
}
