/*
 * Renders one Sheet, scaled from the design size in PresentatieEigenschappen to the control's
 * current size. It draws a background fill and an optional image, dashed margin guides when not
 * fullscreen, the sheet's date at the top right, its header, a five-column table of
 * RoosterWijziging rows and a block of remarks. Layout values come from SetLayoutVariables and
 * column weights from pU, so both must be in place before a non-null sheet is painted.
 * ChangeSheetToPreview swaps the sheet and requests a repaint; in fullscreen mode a click on the
 * control closes its form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace WindowsApplication1
{
    public class SheetPreview : UserControl
    {
        private Boolean fullscreen;
        /// <summary>
        /// Only its Eigenschappen column weights are read, and only when the sheet has rows to
        /// draw.
        /// </summary>
        private provisieUniverse pU;

        public Sheet SheetToPreview
        {
            get { return sheetToPreview; }
            set { sheetToPreview = value; }
        }
        public bool Fullscreen
        {
            get { return fullscreen; }
            set { fullscreen = value; }
        }

        public Sheet sheetToPreview;
        private PresentatieEigenschappen presentatieEigenschappen;
        
        public SheetPreview(provisieUniverse pU,Sheet s)
        {
            this.pU = pU;
            this.fullscreen = false;
            sheetToPreview = s;
            
        }

        /// <summary>
        /// Clicking a fullscreen preview closes the form it is on.
        /// </summary>
        private void CloseVoorstellingDoorEropTeKlikken(object sender,EventArgs e)
        {
            this.FindForm().Close();
        }
        
        /// <summary>
        /// Only the reference is kept, so later changes to p show on the next paint.
        /// </summary>
        public void SetLayoutVariables(PresentatieEigenschappen p)
        {
            
            this.presentatieEigenschappen = p;
        }

        /// <summary>
        /// While fullscreen, the click handler is attached once, however often the sheet changes.
        /// </summary>
        public void ChangeSheetToPreview(Sheet s)
        {
            // Invalidate runs before the null check, so setting null still repaints to the empty
            // grey preview.
            sheetToPreview = s;
            this.Invalidate();
            if (s == null)
                return;
            if (fullscreen)
            {
                this.Click -= new EventHandler(CloseVoorstellingDoorEropTeKlikken);
                this.Click += new EventHandler(CloseVoorstellingDoorEropTeKlikken);
            }
        }


        /// <summary>
        /// SetLayoutVariables must have been called before a sheet is set, since
        /// presentatieEigenschappen is dereferenced here whenever sheetToPreview is non-null.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            
            // Drawing goes to a Graphics created for the control, which is disposed on both return
            // paths below.
            Graphics gr = this.CreateGraphics();

           
            Rectangle rec = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            Brush br = Brushes.LightGray;
            
            // The configured background brush is used only when a sheet is set; an empty preview
            // is always plain light grey.
            if (sheetToPreview != null && presentatieEigenschappen.Back_brush!=null)
            {
                br = presentatieEigenschappen.Back_brush;
            }
           
            gr.FillRectangle(br, rec);

            if (sheetToPreview == null)
            {
                gr.Dispose();
                return;
            }

            
            int ontwerpbreedte = presentatieEigenschappen.Ontwerpbreedte;
            int ontwerphoogte = presentatieEigenschappen.Ontwerphoogte;


            double factor_breedte = 1;
            double factor_hoogte = 1;
            
            
            // Each design value is scaled by the ratio of actual to design size: horizontally for
            // widths, vertically for heights and font sizes. A 400 by 300 control with an 800 by
            // 600 design gives factors of 0.5, so a 20-point text font is drawn at 10 points and a
            // 60-pixel left margin at 30.
            factor_breedte = (double) this.Width / ontwerpbreedte;

            
            factor_hoogte = (double)this.Height/ontwerphoogte;
            

            double fontsize= presentatieEigenschappen.FontsizeText * factor_hoogte;
            double headersize=presentatieEigenschappen.FontsizeHeader*factor_hoogte;
            
            
            double linkermarge=presentatieEigenschappen.Linkermarge*factor_breedte;
            double rechtermarge = presentatieEigenschappen.Rechtermarge * factor_breedte;

            // A fixed 30 design pixels of vertical space, placed after the header and again after
            // the table.
            double lege_regel = 30 * factor_hoogte;

            double topmarge = presentatieEigenschappen.Topmarge*factor_hoogte;
            double ondermarge = presentatieEigenschappen.Ondermarge*factor_hoogte;

            // Header and table text wrap within the space between the scaled left and right
            // margins.
            double max_breedte_string = this.Width - linkermarge - rechtermarge;

            Brush font_brush=presentatieEigenschappen.Font_brush;
            string naam = presentatieEigenschappen.Fontnaam;

            
            Font header_font = new Font(naam, (float)headersize, FontStyle.Bold);
            Font f = new Font(naam, (float)fontsize, FontStyle.Regular);
            Font opmerkingen_font = new Font(naam, (float)fontsize, FontStyle.Regular);
            Font fb = new Font(naam, (float)fontsize, FontStyle.Bold);

            // The image lands over the fill and under all text and guides.
            tekenAchtergrond(gr);

            // Measured with wrapping to the text width, so a header that wraps over two lines
            // pushes the table down by its full height.
            int headerHoogte = (int)gr.MeasureString(sheetToPreview.Header, header_font,(int)max_breedte_string).Height;

            // The guides mark the four margins, the bottom of the header and the end of the blank
            // line after it, which is the y where the table begins.
            if (!this.Fullscreen)
            {


                Pen pen = new Pen(Color.LightGray, 1);
                float[] dashPatern = { 2, 3 };
                pen.DashPattern = dashPatern;
                gr.DrawLine(pen, new Point((int)linkermarge, 0), new Point((int)linkermarge, this.Height));
                gr.DrawLine(pen, new Point(this.Width - (int)rechtermarge, 0), new Point(this.Width - (int)rechtermarge, this.Height));

                gr.DrawLine(pen, new Point(0, (int)topmarge), new Point(this.Width, (int)topmarge));
                gr.DrawLine(pen, new Point(0, this.Height - (int)ondermarge), new Point(this.Width, this.Height - (int)ondermarge));
                
                gr.DrawLine(pen, new Point(0, (int)topmarge+ headerHoogte), new Point(this.Width, (int)topmarge+headerHoogte));
                gr.DrawLine(pen, new Point(0, (int)topmarge + headerHoogte + (int)lege_regel), new Point(this.Width, (int)topmarge + headerHoogte + (int)lege_regel));
                pen.Dispose();

            }


            //tekenDatum

            string datumitem = sheetToPreview.GemaaktOp.ToString("dddd dd MMMM");
            // Right-aligned against the right margin at a fixed y of 5; with a width of 400, a
            // 120-pixel date and a 30-pixel margin, the date starts at x 250.
            int stringLength = (int)gr.MeasureString(datumitem,f).Width;
            Point pDatum = new Point(rec.Width - stringLength - (int)rechtermarge, 5);
            gr.DrawString(datumitem, f, font_brush, pDatum);




            Point pTitel = new Point((int)linkermarge, (int)topmarge);
            gr.DrawString(sheetToPreview.Header, header_font, font_brush, pTitel);


            // Running y position, advanced past the column labels, each row and its comment, and a
            // trailing blank line.
            double yOffsetMijnRegels=topmarge+headerHoogte+lege_regel;


            if (sheetToPreview.MijnRegels.Count > 0)
            {
                // There must be at most five weights, one per column label, or the label lookup
                // here and in tekenEenRegel goes out of range.
                List<int> kolomBreedtes = pU.Eigenschappen.getKolomBreedtesInList();
                List<double> pixelBreedtesKolommen = new List<double>(5);
                
                int somKolomBreedtes = 0;
                for (int i = 0; i < kolomBreedtes.Count; i++)
                {
                    somKolomBreedtes += kolomBreedtes[i];
                }

                List<string> stringsTeTekenen = new List<string>(5);
                stringsTeTekenen.Add("groep");
                stringsTeTekenen.Add("vak");
                stringsTeTekenen.Add("uur");
                stringsTeTekenen.Add("doc");
                stringsTeTekenen.Add("lok");
                double x = linkermarge;

                int headerMaxHeight = 0;
                for (int i = 0; i < kolomBreedtes.Count; i++)
                {
                    Point p = new Point((int)x,(int)yOffsetMijnRegels);
                    // Weights are relative: each column gets the text width divided by the weight
                    // sum, times its own weight. Weights 2,2,1,2,1 over 400 pixels give
                    // 100,100,50,100,50.
                    double breedte = max_breedte_string / somKolomBreedtes * kolomBreedtes[i];

                    // tekenEenRegel adds the widths up to find each column's x position.
                    pixelBreedtesKolommen.Add(breedte);
                    x += breedte;
                    // Overwritten on every pass, so y moves down by the measured height of the
                    // last column's label.
                    headerMaxHeight = (int)gr.MeasureString(stringsTeTekenen[i], fb, (int)breedte).Height;

                    gr.DrawString(stringsTeTekenen[i], fb,font_brush,p);
                    
                }
                yOffsetMijnRegels += headerMaxHeight;
                

                for (int i = 0; i < sheetToPreview.MijnRegels.Count; i++)
                {
                    RoosterWijziging r = sheetToPreview.MijnRegels[i];
                    // Rows 0, 2, 4 and so on get the zebra band.
                    bool zebra=((i % 2) == 0);
                    this.tekenEenRegel(r,gr,pixelBreedtesKolommen,linkermarge,ref yOffsetMijnRegels,f,zebra,font_brush);

                    
                }
                yOffsetMijnRegels += lege_regel;
            }

            // Each remark ends with a newline, and the whole block is drawn wrapped into the
            // rectangle from the current y down to the bottom margin.
            if (sheetToPreview.Opmerkingen.Count > 0)
            {

                string opmerkingen = "";
                for (int i = 0; i < sheetToPreview.Opmerkingen.Count; i++)
                {
                    opmerkingen += sheetToPreview.Opmerkingen[i];
                    opmerkingen += "\n";
                }

                Point pOpmerking = new Point((int)linkermarge, (int)yOffsetMijnRegels);
                int breedte = this.Size.Width - (int)linkermarge - (int)rechtermarge;
                int hoogte = this.Size.Height - (int)yOffsetMijnRegels - (int)ondermarge;
                Size s = new Size(breedte, hoogte);
                Rectangle r = new Rectangle(pOpmerking, s);
                gr.DrawString(opmerkingen, opmerkingen_font, font_brush, r);
            }

            header_font.Dispose();
            f.Dispose();
            opmerkingen_font.Dispose();
            fb.Dispose();
            gr.Dispose();



        }

        /// <summary>
        /// The configured background image falls back to achtergrond.png in the program folder,
        /// where Importeer Achtergrond puts it; when neither exists, only the fill colour remains.
        /// </summary>
        private void tekenAchtergrond(Graphics g)
        {

            string plaatje = presentatieEigenschappen.Achtergrondplaatje;
            if (!File.Exists(plaatje))
            {
                plaatje = Application.StartupPath + "/achtergrond.png";
            }

            if (File.Exists(plaatje))
            {
                Image img = Image.FromFile(plaatje);
                int schermhoogte = Screen.PrimaryScreen.Bounds.Height;

                // The image is scaled by control height over primary screen height, with one
                // factor for both axes, and placed at the top-left corner. On a 1080-pixel screen,
                // a 540-pixel-high preview draws a 1920 by 1080 image at 960 by 540.
                double factorhoog = (double)this.Height / schermhoogte;

                double imagebreedte = img.Width * factorhoog;
                double imagehoogte = img.Height * factorhoog;

                Rectangle rec = new Rectangle(0, 0,(int)imagebreedte, (int)imagehoogte);
                g.DrawImage(img, rec);
                img.Dispose();
            }
        }

        

        /// <summary>
        /// Draws one row's cells side by side from x, then its optional comment below them. y is
        /// advanced by the tallest cell height plus the comment height, which is where the next row
        /// starts. breedtes and the five cell strings line up by index.
        /// </summary>
        private void tekenEenRegel(RoosterWijziging r,Graphics g,List<double> breedtes,double x,ref double y, Font f, bool zebra, Brush kleur)
        {
            List<string> stringsTeTekenen = new List<string>(5);
            stringsTeTekenen.Add(r.Groep.Content);
            stringsTeTekenen.Add(r.Vak.Content);
            stringsTeTekenen.Add(r.Uur.Content);
            stringsTeTekenen.Add(r.Docent.Content);
            stringsTeTekenen.Add(r.Lokaal.Content);



            double max_breedte=0;

            // The comment area spans every column except the first; with widths 100,100,50,100,50
            // it is 300 pixels wide and starts 100 pixels right of x.
            for (int i=0;i<breedtes.Count;i++)
            {
                if (i > 0)
                {
                    max_breedte += breedtes[i];
                }
            }
            int max_commentaar_height = 0;
            float heightItem = 0;

            Font fi = new Font(f, FontStyle.Italic);
            if (r.MijnCommentaar != null)
            {
                // Rounded up so the zebra band and the y advance cover the comment's full last
                // line.
                max_commentaar_height = (int)Math.Ceiling(g.MeasureString(r.MijnCommentaar.Content, fi, (int)max_breedte).Height);
            }

            // Every cell in the row gets the height of the tallest wrapped cell, so the cells stay
            // aligned.
            for (int i=0;i<breedtes.Count;i++)
            {
                SizeF s = g.MeasureString(stringsTeTekenen[i], f, (int)breedtes[i]);
                if (heightItem < s.Height)
                    heightItem = s.Height;
            }

  
            

            if (zebra)
            {
                int totalX=0;
                for (int i = 0; i < breedtes.Count; i++)
                {
                    totalX += (int)breedtes[i];
                }

                // The band covers the cell height plus the comment height; its width sums the
                // column widths truncated to whole pixels.
                Rectangle rRegel = new Rectangle((int)x, (int)y, totalX, (int)heightItem+max_commentaar_height);
                g.FillRectangle(presentatieEigenschappen.Zebra_brush, rRegel);
            }

            if (r.isVervallenLes())
            {
                kleur = Brushes.Red;
            }
            // A new lesson is checked last, so green wins when both tests hold.
            if (r.isNieuweLes())
            {
                kleur = Brushes.Green;
            }
            

            double currentX = x;

            for (int i = 0; i < breedtes.Count;i++ )
            {
                Rectangle rItem = new Rectangle((int)currentX, (int)y, (int)breedtes[i], (int)heightItem);
                g.DrawString(stringsTeTekenen[i], f, kleur, rItem);
                currentX += breedtes[i];
            }
         
            y +=heightItem;

            if (r.MijnCommentaar != null)
            {
                Rectangle rC = new Rectangle((int)x + (int)breedtes[0], (int)y, (int)max_breedte, max_commentaar_height);
                g.DrawString(r.MijnCommentaar.Content, fi, kleur, rC);
                y = y+max_commentaar_height;
            }
            fi.Dispose();
        }    

        

    }
}
