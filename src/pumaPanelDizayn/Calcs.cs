using System.Linq;
using System.Text.RegularExpressions;

namespace pumaPanelDizayn
{
    /// <summary>
    /// Reads back the text forms that Point, Rectangle and Size give with ToString()
    /// ("{X=1,Y=2}", "{X=1,Y=2,Width=3,Height=4}", "{Width=3, Height=4}"): their numbers in order.
    /// </summary>
    public static class Calcs
    {
        static int[] Sayilar(string data)
        {
            return Regex.Matches(data ?? "", @"-?\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
        }

        public static System.Drawing.Point Point(string data)
        {
            int[] s = Sayilar(data);
            return new System.Drawing.Point(s[0], s[1]);
        }

        public static System.Drawing.Rectangle Rectangle(string data)
        {
            int[] s = Sayilar(data);
            return new System.Drawing.Rectangle(s[0], s[1], s[2], s[3]);
        }

        public static System.Drawing.Size Size(string data)
        {
            int[] s = Sayilar(data);
            return new System.Drawing.Size(s[0], s[1]);
        }
    }
}
