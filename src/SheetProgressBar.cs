using System;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsApplication1
{
    class SheetProgressBar : System.Windows.Forms.UserControl
    {
        private System.Threading.Timer updater;
        private DateTime m1;
        private DateTime m2;
        private long goal;
        private long current;

        public SheetProgressBar(int doel)
        {
            // The bar runs from m1 to m2; doel is the span in milliseconds, so 5000 fills the bar
            // after five seconds.
            m1 = DateTime.Now;
            m2 = m1.AddMilliseconds(doel);

            //Set up a timer on another thread.
            updater = new System.Threading.Timer(new System.Threading.TimerCallback(HerTeken), null, 0, 80);
        }

        /// <summary>
        /// Runs every 80 ms on a thread-pool thread and only stores progress; painting happens
        /// later on the UI thread through Invalidate.
        /// </summary>
        private void HerTeken(object o)
        {
            //huidige tijd
            DateTime nu = DateTime.Now;
            //in ticks (10000 ticks is een ms)
            long nuL = nu.Ticks;

            long m1L = m1.Ticks;
            long m2L = m2.Ticks;

            goal = m2L - m1L;
            // Keeps growing after m2 is passed, so current can exceed goal.
            current = nuL - m1L;

            this.Invalidate();
        }

        //teken de balk
        protected override void OnPaint(PaintEventArgs e)
        {
            //het teken vlak
            Graphics g = e.Graphics;
            
                        int penbreedte = 1;
            //pen van het bovenlijntje van de teken eenheid
            Pen pen = new Pen(Color.Black, penbreedte);

            SolidBrush gray = new SolidBrush(Color.SlateGray);

            //teken bovenste stukje van het systeem
            g.DrawLine(pen, new Point(0, 0), new Point(Width - 1, 0));

            //als datum m1 voor m2 ligt
            if (m1.CompareTo(m2) < 0)
            {
                //breedte percentage
                int breedte = (int)((double)current / goal * Width);

                g.FillRectangle(gray, new Rectangle(new Point(0, 1), new Size(breedte, Height - 1)));
            }
            gray.Dispose();
            pen.Dispose();

        }

        // Stopt de timer als de balk verdwijnt.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                updater.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restarts the span from now; the timer keeps running, so the bar refills from zero.
        /// Always returns true.
        /// </summary>
        public bool Reset(int doel)
        {
            m1 = DateTime.Now;
            m2 = m1.AddMilliseconds(doel);
            return true;
        }
    }
}
