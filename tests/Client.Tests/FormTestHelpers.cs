using System;
using System.Collections.Generic;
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
