/*
 * Holds the text of one row comment with a read-only index, and renders that text in a div with
 * class opmerking.
 */
using System;

namespace WindowsApplication1
{
    public class WijzigingsRegelComment
    {
        private String content;
        private int index;
        public WijzigingsRegelComment(String c, int i)
        {
            content = c;
            index = i;
        }
        public String Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
        }

        public String toHTMLString(String tabs)
        {
            // Inserts content unencoded; a null content yields an empty div, because string
            // concatenation treats null as empty.
            return tabs + "<div class=\"opmerking\">" + content + "</div>";
        }
    }
}
