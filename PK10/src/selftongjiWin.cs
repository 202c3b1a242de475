namespace PK10
{
    /// <summary>Hit statistics of the group's self plans (shown by their other names) over the chosen number of recent draws.</summary>
    public class selftongjiWin : yuntongjiWin
    {
        public selftongjiWin(MainWindow main) : base(main, main.self_plans_datatable, "Plans_othername")
        {
            Title = "自建计划统计";
        }
    }
}
