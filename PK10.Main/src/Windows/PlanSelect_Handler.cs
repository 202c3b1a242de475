/*
 * Declares a void callback type with six string arguments; because all six share one type, the
 * compiler cannot catch swapped arguments.
 */
namespace PK10.Main.Windows
{
	public delegate void PlanSelect_Handler(string treetage, string qis, string mas, string zxfa_id, string dqfa, string xtfa_id);
}
