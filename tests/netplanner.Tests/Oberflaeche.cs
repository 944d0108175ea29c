using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace netplanner.Tests
{
    /// <summary>
    /// Test helper: reaches the program's private handlers and fields, and answers modal dialogs
    /// and message boxes with a WinForms timer, which Mono keeps running inside a modal loop.
    /// </summary>
    static class Oberflaeche
    {
        const BindingFlags Alle = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        // private members of base classes are found on the base class only
        static M Suche<M>(object o, Func<Type, M> finde) where M : class
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                M m = finde(t);
                if (m != null)
                {
                    return m;
                }
            }
            throw new MissingMemberException(o.GetType().Name);
        }

        public static object Rufe(object o, string methode, params object[] args)
        {
            try
            {
                return Suche(o, t => t.GetMethod(methode, Alle)).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Feld<T>(object o, string name)
        {
            return (T)Suche(o, t => t.GetField(name, Alle)).GetValue(o);
        }

        public static void Setze(object o, string name, object wert)
        {
            Suche(o, t => t.GetField(name, Alle)).SetValue(o, wert);
        }

        public static void Klick(object o, string handler)
        {
            Rufe(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Texts of the message boxes closed by Meldung steps.</summary>
        public static List<string> Meldungen = new List<string>();

        public class Schritt
        {
            public Func<Form, bool> Passt;
            public Action<Form> Tu;
        }

        public static Schritt Dialog<T>(Action<T> tu) where T : Form
        {
            return new Schritt { Passt = f => f is T, Tu = f => tu((T)f) };
        }

        public static Schritt Meldung()
        {
            return new Schritt
            {
                Passt = f => f.GetType().Name == "MessageBoxForm",
                Tu = f => { Meldungen.Add(Feld<string>(f, "msgbox_text")); f.Close(); }
            };
        }

        /// <summary>Answers Mono's file dialog with a path, or cancels it when the path is null.</summary>
        public static Schritt Datei(string pfad)
        {
            return new Schritt
            {
                Passt = f => f.GetType().Name == "DialogForm" && Feld<CommonDialog>(f, "owner") is FileDialog,
                Tu = f =>
                {
                    FileDialog d = (FileDialog)Feld<CommonDialog>(f, "owner");
                    if (pfad == null)
                    {
                        Klick(d, "OnClickCancelButton");
                        return;
                    }
                    Feld<ComboBox>(d, "fileNameComboBox").Text = pfad;
                    Klick(d, "OnClickOpenSaveButton");
                }
            };
        }

        /// <summary>
        /// Starts a timer that takes the steps in order, each on the newest visible form opened
        /// after this call. A form that no step takes within five seconds (a minute while a step
        /// runs, such as a sweep) is closed, so a test fails instead of hanging. Dispose checks that every step was taken.
        /// </summary>
        public sealed class Antworten : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            readonly Queue<Schritt> offen;
            readonly HashSet<Form> vorher = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            DateTime seit = DateTime.Now;
            Exception fehler;
            string unerwartet;
            bool laeuft;

            public Antworten(Schritt[] schritte)
            {
                Meldungen.Clear();
                offen = new Queue<Schritt>(schritte);
                timer.Tick += Tick;
                timer.Start();
            }

            void Tick(object sender, EventArgs e)
            {
                Form oben = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && !vorher.Contains(f) && f.IsHandleCreated);
                if (oben == null)
                {
                    seit = DateTime.Now;
                    return;
                }
                if (offen.Count > 0 && offen.Peek().Passt(oben))
                {
                    Schritt s = offen.Dequeue();
                    seit = DateTime.Now;
                    // Outside the tick, so the step may open another modal dialog.
                    oben.BeginInvoke(new Action(() =>
                    {
                        laeuft = true;
                        try
                        {
                            s.Tu(oben);
                        }
                        catch (Exception ex)
                        {
                            fehler = fehler ?? ex;
                        }
                        laeuft = false;
                    }));
                }
                else if (DateTime.Now - seit > TimeSpan.FromSeconds(laeuft ? 60 : 5))
                {
                    unerwartet = unerwartet ?? oben.GetType().Name + " " + oben.Text + " " + string.Join("|", Meldungen);
                    seit = DateTime.Now;
                    oben.Close();
                }
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
                if (fehler != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler).Throw();
                }
                Assert.Null(unerwartet);
                Assert.Empty(offen);
            }
        }

        public static Antworten Beantworte(params Schritt[] schritte)
        {
            return new Antworten(schritte);
        }

        /// <summary>One Host element of a plan file, YPos last as the loader needs it.</summary>
        public static string Geraet(string name, int typ, string ip, string maske, string verbunden = "", int x = 0, int y = 0, string ip2 = "0.0.0.0", string maske2 = "0.0.0.0")
        {
            return "<Host><Name>" + name + "</Name><Typ>" + typ + "</Typ><IP>" + ip + "</IP><Subnetmask>" + maske
                + "</Subnetmask><IPConnectedTo>" + verbunden + "</IPConnectedTo><IP2>" + ip2 + "</IP2><Subnetmask2>" + maske2
                + "</Subnetmask2><XPos>" + x + "</XPos><YPos>" + y + "</YPos></Host>";
        }

        public static string PlanDatei(string[] geraete)
        {
            string pfad = System.IO.Path.GetTempFileName() + ".npp";
            System.IO.File.WriteAllText(pfad, "<?xml version=\"1.0\"?><Netz>" + string.Join("", geraete) + "</Netz>");
            return pfad;
        }

        /// <summary>The main window with a plan opened through Datei > Öffnen.</summary>
        public static Form1 Plan(params string[] geraete)
        {
            Form1 f = Hauptfenster();
            using (Beantworte(Datei(PlanDatei(geraete))))
            {
                Klick(f, "öffnenToolStripMenuItem_Click");
            }
            return f;
        }

        public static UserControl_host Geraet(Form1 f, string name)
        {
            return f.getHostList().Single(h => h.host_Name == name);
        }

        /// <summary>
        /// Shows the main window; Form1_Load shows the test host's first argument and then the
        /// open dialog, which is cancelled.
        /// </summary>
        public static Form1 Hauptfenster()
        {
            Form1 f = new Form1();
            using (Beantworte(Meldung(), Datei(null)))
            {
                f.Show();
            }
            return f;
        }
    }
}
