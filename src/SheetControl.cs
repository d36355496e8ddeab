/*
 * Draws one slide thumbnail at a fixed 80 by 60 pixels. It draws a thin border on the top and left
 * edges and a thicker one on the bottom and right, then a fill whose colour depends on whether the
 * static Presentation.active_sheet equals Index_sheet. Four placeholder text lines and the Inhoud
 * string in the top-left corner go on top. The colour is worked out on every paint, so a change of
 * active_sheet shows only once the thumbnail is repainted.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WindowsApplication1
{
    public class SheetControl : UserControl
    {

        /// <summary>
        /// Compared with Presentation.active_sheet on every paint to choose between the white and
        /// the grey fill.
        /// </summary>
        private int index_sheet;

        public int Index_sheet
        {
            get { return index_sheet; }
            set { index_sheet = value; }
        }

        private string inhoud = "";

        public string Inhoud
        {
            get { return inhoud; }
            set { inhoud = value; }
        }
        private Color backgroundColor = Color.Transparent;
        private bool selected = false;

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public SheetControl()
        {
            this.Size = new Size(80, 60);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            

            Graphics g = e.Graphics;
            int breedte_lijn = 1;
            Pen dunnePen = new Pen(Color.Black, breedte_lijn);
            Pen dikkePen = new Pen(Color.Black, 2);
            SolidBrush brush = new SolidBrush(Color.Black);


            g.DrawLine(dunnePen, new Point(0, 0), new Point(this.Width - 6, 0));
            g.DrawLine(dunnePen, new Point(0, 1), new Point(0, this.Height - 6));

            // The 2-pixel lines sit 5 pixels inside the bottom and right edges; at the default
            // size they run along y 55 and x 75.
            g.DrawLine(dikkePen, new Point(1, this.Height - 5), new Point(this.Width - 5, this.Height - 5));
            g.DrawLine(dikkePen, new Point(this.Width - 5, 1), new Point(this.Width - 5, this.Height - 5));

            // With active_sheet -1 nothing is highlighted. The white fill is one pixel narrower
            // and shorter than the grey one: at 80 by 60, grey covers 74 by 54 from (1,1) and
            // white covers 73 by 53.
            if (Presentation.active_sheet == -1)
            {
                brush.Color = Color.LightGray;
                g.FillRectangle(brush, 1, 1, this.Width - breedte_lijn - 5, this.Height - breedte_lijn - 5);
            }
            else
            {
                if (Presentation.active_sheet == Index_sheet)
                {
                    brush.Color = Color.White;
                    g.FillRectangle(brush, 1, 1, this.Width - breedte_lijn - 6, this.Height - breedte_lijn - 6);
                }
                else
                {
                    brush.Color = Color.LightGray;

                    g.FillRectangle(brush, 1, 1, this.Width - breedte_lijn - 5, this.Height - breedte_lijn - 5);
                }
            }
            // The lines run from x 10 to Width minus 12, which is 68 at the default width; the
            // fourth line ends 40 pixels earlier, at 28.
            g.DrawLine(dunnePen, new Point(10, 25), new Point(this.Width - breedte_lijn - 11, 25));
            g.DrawLine(dunnePen, new Point(10, 32), new Point(this.Width - breedte_lijn - 11, 32));
            g.DrawLine(dunnePen, new Point(10, 39), new Point(this.Width - breedte_lijn - 11, 39));
            g.DrawLine(dunnePen, new Point(10, 46), new Point(this.Width - breedte_lijn - 51, 46));

            brush.Color = Color.Black;
            Font f = new Font("Arial",10);
            g.DrawString(inhoud,f , brush, new Point(5, 5));
            f.Dispose();
            brush.Dispose();
            dikkePen.Dispose();
            dunnePen.Dispose();



        }


    }
}
