namespace PK10.Main.page
{
    /// <summary>
    /// The sibling pages' analysis (Page_zh25) for draw position 9.
    /// </summary>
    public class Page_zh29 : Page_zh25
    {
        public Page_zh29()
        {
            ws = 9;
        }
    }
}
