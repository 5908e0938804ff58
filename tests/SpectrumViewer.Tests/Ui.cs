using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SpectrumViewerSpace
{
    /// <summary>Reaches a form's private parts and answers the modal windows it opens, as a user would.</summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action, handing each modal window that opens meanwhile to answer, which closes it.
        /// Returns the titles of the windows answered, in order.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!before.Contains(f) && f.Modal && f.Visible)
                    {
                        before.Add(f);
                        seen.Add(f.Text);
                        answer(f);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            return seen;
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
