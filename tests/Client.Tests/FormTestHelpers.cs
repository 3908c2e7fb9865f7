using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// What the window tests share: pumping the message loop until the replies are handled, and
    /// reaching a form's own handlers, fields and controls.
    /// </summary>
    internal static class FormTestHelpers
    {
        /// <summary>Runs the message loop until the condition holds (the replies come back through it).</summary>
        internal static void Pump(Func<bool> condition, string what = "")
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext sends every callback to one static control, made
        /// on the first thread that used the type; the program has one UI thread, the tests several.
        /// Puts a control of this thread there, so a window's callbacks reach the loop Pump runs here.
        /// </summary>
        internal static void OwnSynchronizationContext()
        {
            FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (((Control)invokeControl.GetValue(null)).InvokeRequired)
            {
                Control own = new Control();
                own.CreateControl();
                invokeControl.SetValue(null, own);
            }
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        internal static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>A field of the target, declared on its type or a base type.</summary>
        internal static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>The one control of the name below the parent, at any depth.</summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>One column of a grid, each cell as text.</summary>
        internal static List<string> Values(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>The index of the first row whose cell in the column shows the value, or -1.</summary>
        internal static int Row(DataGridView grid, string column, string value)
        {
            return Values(grid, column).IndexOf(value);
        }

        internal static string Cell(DataGridView grid, int row, string column)
        {
            return Convert.ToString(grid.Rows[row].Cells[column].Value);
        }

        /// <summary>Every control of the type below the parent, at any depth.</summary>
        internal static List<T> All<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(All<T>(child));
            }
            return found;
        }
    }
}
