/*
 * Shows a presentation's sheets full screen on a chosen monitor. One timer advances to the next
 * sheet and resets its own period to that sheet's display duration. A second timer checks every 11
 * seconds whether the watched file was written after the loaded presentation, and swaps in the
 * reloaded presentation when it parses and has sheets. Timer callbacks run on thread-pool threads,
 * so the sheet change goes to the UI thread through Invoke. A click or key press on the form or
 * its controls shows the cursor again, disposes both timers and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;

namespace WindowsApplication1
{
    public class FullscreenForm : Form
    {
        provisieUniverse pU;
        public SheetPreview sheetPreview;
        SheetProgressBar sheetProgress;
        public Eigenschappen eig;
        /// <summary>
        /// Position of the sheet on screen. It starts at 0, matching the first sheet that
        /// InitializeComponent shows.
        /// </summary>
        public int index_sheets;
        /// <summary>
        /// Both defaults are replaced in the constructors by the presentation's own settings before
        /// any duration is computed.
        /// </summary>
        public int timer_minimumduur = 5000;
        public int timer_perRegel = 1000;
        public System.Threading.Timer timer;
        public System.Threading.Timer timer_file;
        Presentation presentation;
        /// <summary>
        /// An empty string means no file is watched, and ZoekNaarUpdate returns at once.
        /// </summary>
        string locatie_bestand;

        private System.ComponentModel.IContainer components;

        public FullscreenForm(provisieUniverse pU)
        {
            this.pU = pU;
            this.presentation = pU.Presentatie;
            this.eig = pU.Eigenschappen;

            timer_minimumduur = pU.Presentatie.PresentatieEigenschappen.Weergaveduur;
            timer_perRegel = pU.Presentatie.PresentatieEigenschappen.WeergaveduurPerRegel;

            locatie_bestand = "";

            // The first sheet's duration is used as both the first due time and the period, so the
            // presentation needs at least one sheet here.
            int weergaveduur = presentation.getSheetAt(0).getWeergaveDuur(timer_minimumduur, timer_perRegel);

            timer = new System.Threading.Timer(new TimerCallback(UpdateScherm), null, weergaveduur, weergaveduur);
            timer_file = new System.Threading.Timer(new TimerCallback(ZoekNaarUpdate), null, 11000, 11000);
            InitializeComponent();
        }
        public FullscreenForm(provisieUniverse pU, string locatie)
        {
            this.pU = pU;
            this.presentation = pU.Presentatie;
            locatie_bestand = locatie;
            this.eig = pU.Eigenschappen;

            timer_minimumduur = pU.Presentatie.PresentatieEigenschappen.Weergaveduur;
            timer_perRegel = pU.Presentatie.PresentatieEigenschappen.WeergaveduurPerRegel;

            int weergaveduur = presentation.getSheetAt(0).getWeergaveDuur(timer_minimumduur, timer_perRegel);

            timer = new System.Threading.Timer(new TimerCallback(UpdateScherm), null, weergaveduur, weergaveduur);
            timer_file = new System.Threading.Timer(new TimerCallback(ZoekNaarUpdate), null, 11000, 11000);
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // However the form was closed, its timers stop when it is disposed.
            if (disposing)
            {
                timer.Dispose();
                timer_file.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Size and position are applied again once the window handle exists.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            SetNewLocation();
        }
        /// <summary>
        /// The preview fills the form except a 20-pixel strip at the bottom, where the progress bar
        /// sits. SetNewLocation sizes sheetProgress, so it can only run after the bar is created.
        /// The close handlers are attached in the loop to both controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Presentatie Provisie";

            sheetPreview = new SheetPreview(pU, presentation.Sheets[0]);
            sheetPreview.Fullscreen = true;
            sheetProgress = new SheetProgressBar(0);

            SetNewLocation();
            this.TopMost = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Cursor.Hide();

            this.sheetPreview.Width = this.Width;
            this.sheetPreview.Height = this.Height - 20;
            this.sheetPreview.Location = new System.Drawing.Point(0, 0);
            this.sheetPreview.SetLayoutVariables(this.presentation.PresentatieEigenschappen);
            this.sheetPreview.ChangeSheetToPreview(presentation.Sheets[0]);

            this.sheetProgress.Location = new System.Drawing.Point(0, this.Height - 20);
            this.sheetProgress.Reset(this.presentation.Sheets[0].getWeergaveDuur(timer_minimumduur, timer_perRegel));

            this.Controls.Add(this.sheetPreview);
            this.Controls.Add(this.sheetProgress);
            this.sheetProgress.Focus();

            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.Controls[i].Click += new EventHandler(CloseVoorstellingDoorEropTeKlikken);
                this.Controls[i].KeyPress += new KeyPressEventHandler(CloseVoorstellingDoorEropTeKlikken);
            }
        }
        
        /// <summary>
        /// The screen setting counts from 1: "2" gives index 1, the second screen. Values below 1
        /// become index 0. If there are fewer screens than asked for, the primary screen is kept. A
        /// non-numeric setting makes Int32.Parse throw FormatException.
        /// </summary>
        public void SetNewLocation()
        {
            //default screen
            Screen monitor = Screen.PrimaryScreen;

            ////welk monitorscherm ook alweer?
            int monitor_num = Int32.Parse(eig.getWeergaveScherm()) - 1;
            if (monitor_num < 0)
            {
                monitor_num = 0; //pfff, overhoop geschopt
            }

            if (Screen.AllScreens.Length > monitor_num)
            {
                monitor = Screen.AllScreens[monitor_num];
            }

            //krijg dat scherm
            System.Drawing.Rectangle workingRectangle = monitor.WorkingArea;

            //stel grootte en positie in
            this.Size = new System.Drawing.Size(monitor.Bounds.Width, monitor.Bounds.Height);
            sheetProgress.Size = new System.Drawing.Size(monitor.Bounds.Width, 20);
            this.Location = monitor.WorkingArea.Location;
        }

        /// <summary>
        /// Also used for key presses, since KeyPressEventArgs derives from EventArgs.
        /// </summary>
        public void CloseVoorstellingDoorEropTeKlikken(object sender, EventArgs e)
        {
            Cursor.Show();
            timer.Dispose();
            timer_file.Dispose();
            this.Close();
        }

        public void FullscreenForm_KeyPress(Object o, KeyPressEventArgs e)
        {
            CloseVoorstellingDoorEropTeKlikken(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            CloseVoorstellingDoorEropTeKlikken(this, e);
        }

        /// <summary>
        /// Runs on a thread-pool thread each time the sheet timer fires.
        /// </summary>
        public void UpdateScherm(object o)
        {

            VerhoogIndexVanSheets();
            this.Invalidate();
        }
        public void ZoekNaarUpdate(object o)
        {
            if (locatie_bestand == "") return;
            
            if (File.Exists(locatie_bestand) && File.GetLastWriteTime(locatie_bestand) > presentation.GeschrevenOp) //Als er iets gewijzigd is
            {
                XmlDocument myDoc = new XmlDocument();
                // With no resolver, external resources named in the file are not fetched.
                myDoc.XmlResolver = null;

                try
                {
                    myDoc.Load(locatie_bestand);
                }
                catch (Exception e) when (e is XmlException || e is IOException)
                {
                    // A file that is still being written is read again at the next check.
                    return;
                }
                Presentation p = new Presentation(myDoc, eig);
                // As in the wait window, a file without sheets for this screen is not shown.
                if (p.Sheets.Count == 0)
                {
                    return;
                }

                // index_sheets is kept across a reload. The next tick wraps it against the new
                // count: with index 5 and a new presentation of 3 sheets, (5+1) % 3 gives 0.
                presentation = p;
                timer_minimumduur = p.PresentatieEigenschappen.Weergaveduur;
                timer_perRegel = p.PresentatieEigenschappen.WeergaveduurPerRegel;
            }
        }
        public void VerhoogIndexVanSheets()
        {
            // This wraps around. With 4 sheets, index 3 goes to 0. An empty sheet list throws
            // DivideByZeroException.
            // The presentation is read once, so a reload on the other timer cannot change it halfway.
            Presentation huidigePresentatie = presentation;
            index_sheets = (index_sheets+1) % huidigePresentatie.Sheets.Count;
            if (this.sheetPreview.InvokeRequired) //moet in de juiste thread
            {
                // ChangeSheetToPreview matches this delegate, so it can be passed to Invoke with
                // the sheet as its only argument.
                SetNewSheet d = new SetNewSheet(this.sheetPreview.ChangeSheetToPreview);
                try
                {
                    this.sheetPreview.Invoke(d, new object[] { huidigePresentatie.Sheets[index_sheets] });
                }
                catch (System.Exception e)
                {
                    // An exception from Invoke is shown in a message box instead of leaving the
                    // timer callback.
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                this.sheetPreview.ChangeSheetToPreview(huidigePresentatie.Sheets[index_sheets]);
            }
            int weergaveduur = huidigePresentatie.Sheets[index_sheets].getWeergaveDuur(timer_minimumduur, timer_perRegel);

            try
            {
                // Setting due time and period to the same value keeps each sheet up for its own
                // duration, and the progress bar restarts with that same value. Change throws
                // ObjectDisposedException once the timer has been disposed; the empty catch stops
                // that from ending the callback.
                this.timer.Change(weergaveduur, weergaveduur);
                this.sheetProgress.Reset(weergaveduur);
            }
            catch
            {
            }
        }

        private delegate void SetNewSheet(Sheet s);
    }
}
