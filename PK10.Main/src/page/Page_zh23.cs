namespace PK10.Main.page
{
    /// <summary>
    /// The sibling pages' analysis (Page_zh25) for draw position 3.
    /// </summary>
    public class Page_zh23 : Page_zh25
    {
        public Page_zh23()
        {
            ws = 3;
        }
    }
}
