/*
 * A plain carrier of two strings and one TextBlockTValue.
 */
using PK10.Main.enty;

namespace PK10.Main.page
{
  public  class Zh11Row
    {
        public string Qs { get; set; }
        public string Kjsj { get; set; }


        public TextBlockTValue N6k { get; set; }
    }
}
