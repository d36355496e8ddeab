/*
 * Shared helpers for the test classes: each test gets a unique temporary working folder as current
 * directory and an editor built from settings there. Private fields and methods are reached by
 * reflection. Beantwoord polls Application.OpenForms from a WinForms timer, whose ticks keep
 * running inside the message loop of a modal dialog while the click that opened it is still
 * blocked. Druk, Kies and Alle find and press buttons on those dialogs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Helpers for the tests: a fresh working folder per test, the editor built as Program builds
    /// it, reflection on private members and answering modal dialogs.
    /// </summary>
    static class Hulp
    {
        /// <summary>
        /// Instance members only, public or not; a field declared private on a base class is not
        /// found this way.
        /// </summary>
        const BindingFlags Alles = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static string NieuweMap()
        {
            // The GUID in "N" format keeps folder names unique; nothing here deletes the folder
            // afterwards.
            string map = Path.Combine(Path.GetTempPath(), "lichtkrant-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(map);
            Directory.SetCurrentDirectory(map);
            return map;
        }

        // As Program.Main does, in the current working folder.
        public static Eigenschappen Eigenschappen()
        {
            Eigenschappen e = new Eigenschappen();
            e.naamEigenschappenbestand = Environment.CurrentDirectory + "/provisie.EIG";
            return e;
        }

        public static MainApplicationForm Editor()
        {
            return new MainApplicationForm(Eigenschappen());
        }

        public static T Veld<T>(object o, string naam)
        {
            // Throws NullReferenceException when no field of that name exists, since GetField then
            // returns null.
            return (T)o.GetType().GetField(naam, Alles).GetValue(o);
        }

        public static object Roep(object o, string naam, params object[] args)
        {
            try
            {
                // The name must match exactly one instance method, or GetMethod throws
                // AmbiguousMatchException.
                return o.GetType().GetMethod(naam, Alles).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the called method's own exception so assertions see its real type.
                throw e.InnerException;
            }
        }

        public static provisieUniverse Universum(MainApplicationForm f)
        {
            return Veld<provisieUniverse>(f, "provisieUniverse");
        }

        public static void Klik(MainApplicationForm f, string item)
        {
            // Runs the item's click handlers synchronously, so a modal dialog they open blocks
            // here until it is answered.
            Veld<ToolStripItem>(f, item).PerformClick();
        }

        /// <summary>
        /// Answers the next modal dialogs in turn, one action each; an action gets the dialog
        /// (a MessageBox too) once it is open. Returns the titles seen.
        /// </summary>
        public static System.Collections.Generic.List<string> Beantwoord(params Action<Form>[] acties)
        {
            var gezien = new System.Collections.Generic.List<string>();
            int volgende = 0;
            Form vorige = null;
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                // The timer stops once every action is used; until then it keeps polling, even if
                // no dialog ever appears.
                if (volgende >= acties.Length) { t.Stop(); return; }
                Form open = null;
                foreach (Form f in Application.OpenForms)
                {
                    // The last visible modal form in the list is taken, and the one just answered
                    // is skipped so a closing dialog is not answered twice.
                    if (f.Modal && f != vorige && f.Visible) open = f;
                }
                if (open == null) return;
                vorige = open;
                // The title is recorded before the action runs; callers read the list only after
                // the opening click has returned.
                gezien.Add(open.Text);
                acties[volgende++](open);
            };
            t.Start();
            return gezien;
        }

        public static void Druk(Form f, string knopTekst)
        {
            foreach (Control c in Alle(f))
            {
                if (c is Button && c.Text == knopTekst) { ((Button)c).PerformClick(); return; }
            }
            throw new InvalidOperationException("no button " + knopTekst + " on " + f.Text);
        }

        // Answers Mono's open or save file dialog with a typed path.
        public static Action<Form> Kies(string pad)
        {
            return f =>
            {
                foreach (Control c in Alle(f))
                {
                    // Every editable combo box gets the path, then the first Open or Save button
                    // found is pressed.
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = pad;
                }
                foreach (Control c in Alle(f))
                {
                    if (c is Button && (c.Text == "Open" || c.Text == "Save")) { ((Button)c).PerformClick(); return; }
                }
            };
        }

        public static System.Collections.Generic.IEnumerable<Control> Alle(Control c)
        {
            // Depth-first and lazy: each control comes before its own children.
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in Alle(k)) yield return kk;
            }
        }
    }
}
