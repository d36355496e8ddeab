/*
 * Keeps a vertical column of SheetControl thumbnails, one per sheet of the referenced
 * Presentation, and ties them to a SheetPreview. UpdateDeContainer rebuilds the column from
 * scratch. Clicking or focusing a thumbnail writes its index to index_Selected and the static
 * Presentation.active_sheet, hands that sheet to the preview, and repaints the preview and every
 * thumbnail so the highlight moves. With no presentation or no sheets, the column holds a single
 * blank placeholder instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsApplication1
{
    public class SheetControlPanel : Panel
    {
        private List<SheetControl> sheetControls = new List<SheetControl>(0);

        public List<SheetControl> SheetControls
        {
            get { return sheetControls; }
            set { sheetControls = value; }
        }
        private int index_Selected;

        public int Index_Selected
        {
            get { return index_Selected; }
            set { index_Selected = value; }
        }


        private SheetPreview sheetPreviewReference;

        public SheetPreview SheetPreviewReference
        {
            get { return sheetPreviewReference; }
            set { sheetPreviewReference = value; }
        }
        private Presentation presentatieReference;

       

        private Eigenschappen eigenschappenReference;

 

        public Presentation PresentatieReference
        {
            get { return presentatieReference; }
            set { 
                presentatieReference = value;
                if (presentatieReference != null)
                {
                    // A non-null presentation resyncs index_Selected with its active sheet; the
                    // constructor assigns through this setter, so construction does the same.
                    index_Selected = presentatieReference.getActiveSheetIndex();
                }
            }
        }

        public SheetControlPanel(SheetPreview sp, Presentation p, Eigenschappen eig)
        {
            this.SheetPreviewReference = sp;

            this.PresentatieReference = p;

            this.eigenschappenReference = eig;


            

        }


       protected override void OnPaint(PaintEventArgs e)
        {



            base.OnPaint(e);
        }




       public void UpdateDeContainer()
       {
           // The old thumbnails are disposed once removed, so their handles go with them.
           Control[] oud = new Control[this.Controls.Count];
           this.Controls.CopyTo(oud, 0);
           this.Controls.Clear();
           foreach (Control c in oud)
           {
               c.Dispose();
           }

           if (presentatieReference != null && presentatieReference.Sheets.Count > 0)
           {

               for (int i = 0; i < presentatieReference.Sheets.Count; i++)
               {

                   SheetControl sh = new SheetControl();
                   // Each thumbnail is 60 pixels tall and starts 80 pixels below the previous one,
                   // leaving a 20-pixel gap; sheet index 2 starts at y 170 and its label reads 3.
                   sh.Location = new Point(10, i * 80+10);
                   sh.Inhoud = string.Format("{0}", i + 1);
                   
                   sh.Index_sheet = i;
                   // Selected is set only here at build time; SheetControl's painting reads
                   // active_sheet directly.
                   if (i == Presentation.active_sheet)
                   {
                       sh.Selected = true;
                   }

                   // Selection runs on GotFocus, and on Click too: under Mono a click does not
                   // move the focus once a focused thumbnail has been removed.
                   EventHandler e1 = new System.EventHandler(this.SheetControl_GotFocus);
                   sh.GotFocus += e1;
                   sh.Click += e1;
                   this.Controls.Add(sh);

               }
           }
           else
           {
               // Also reached when presentatieReference is null; the old thumbnails were already
               // disposed above, so the Clear inside finds nothing left.
               this.EmptyDeContainer();
           }
       }

       public void SheetControl_GotFocus(object o, EventArgs e)
       {
           
            // UpdateDeContainer attaches this handler only to SheetControl thumbnails, so o is one
            // of them.
            SheetControl theControl=(SheetControl)o;
            this.index_Selected = theControl.Index_sheet;
            Presentation.active_sheet = theControl.Index_sheet;
            //put new sheet in the sheetpreview

            sheetPreviewReference.ChangeSheetToPreview(presentatieReference.Sheets[theControl.Index_sheet]);

            sheetPreviewReference.Invalidate(true);
            // Update paints the preview at once instead of waiting for the message loop.
            sheetPreviewReference.Update();

            // Parent must be set. Every thumbnail needs repainting, because each picks its fill
            // from the static active_sheet.
            this.Parent.Invalidate(true);
            // Mono invalidates only the direct children, so the thumbnails are invalidated here.
            this.Invalidate(true);
            this.Parent.Update();
            
            
        
       }

       public void EmptyDeContainer()
       {
           
           this.Controls.Clear();
           SheetControl sh = new SheetControl();
           sh.Location = new Point(10, 10);
           sh.Inhoud = "";
           // -1000 matches no index from the build loop, and no Click or GotFocus handler is
           // attached, so the placeholder never selects anything.
           sh.Index_sheet = -1000;
           sh.Selected = false;
           sh.BackColor = Color.Transparent;

           this.Controls.Add(sh);
       }
        


    }
}
