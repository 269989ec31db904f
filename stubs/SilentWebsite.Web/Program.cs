// Stand-in for the Silverlight plug-in and the web page that hosts it (the start): creates App, raises
// Startup, shows RootVisual, then prints the screen as text and takes one input a line:
// click T, type T text, press T x y, move T x y, release T x y, rightclick T x y, quit;
// T is an x:Name or the number that the last screen gave the element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilentWebsite.Web
{
    public class Host
    {
        private readonly List<UIElement> shown = new List<UIElement>();
        private App app;

        /// <summary>
        /// 1 once an exception was left unhandled: the plug-in has stopped.
        /// </summary>
        public int ExitCode { get; private set; }

        public string Start()
        {
            return Run(() =>
            {
                app = new App();
                app.RaiseStartup();
                ((FrameworkElement)app.RootVisual).RaiseLoaded();
            });
        }

        public string Input(string line)
        {
            var words = line.Split(new[] { ' ' }, 3);
            int number;
            var element = words.Length < 2 ? null
                : int.TryParse(words[1], out number) && number > 0 && number <= shown.Count ? shown[number - 1]
                : shown.FirstOrDefault(e => (e as FrameworkElement)?.Name == words[1]);
            if (element == null)
                return "no element " + (words.Length < 2 ? "given" : words[1]) + " on the screen\n";
            switch (words[0])
            {
                case "click":
                    return Run(element.HostClick);
                case "type":
                    var text = words.Length > 2 ? words[2] : "";
                    if (element is TextBox)
                        return Run(() => ((TextBox)element).Text = text);
                    if (element is PasswordBox)
                        return Run(() => ((PasswordBox)element).Password = text);
                    return "cannot type into " + words[1] + "\n";
                case "press":
                case "move":
                case "release":
                case "rightclick":
                    var xy = (words.Length > 2 ? words[2] : "").Split(' ');
                    double x, y;
                    if (xy.Length != 2 || !double.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                        || !double.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        return words[0] + " takes an element and a point: " + words[0] + " T x y\n";
                    return Run(() => element.RaiseMouse(words[0], new Point(x, y)));
            }
            return "unknown input " + words[0] + "\n";
        }

        public void Exit()
        {
            app?.RaiseExit();
        }

        /// <summary>
        /// Runs one input and then the dispatcher queue; an exception goes to Application.UnhandledException.
        /// </summary>
        private string Run(Action input)
        {
            var output = new StringWriter();
            var queue = Deployment.Current.Dispatcher.Queue;
            for (var action = input; action != null && ExitCode == 0; action = queue.Count > 0 ? queue.Dequeue() : null)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    if (app == null || !app.RaiseUnhandledException(e))
                    {
                        output.WriteLine("unhandled: " + e);
                        ExitCode = 1;
                    }
                }
            }
            foreach (var line in HostLog.Lines)
                output.WriteLine(line);
            HostLog.Lines.Clear();
            if (ExitCode == 0)
                Screen(output);
            return output.ToString();
        }

        /// <summary>
        /// The root visual, then the open child windows and context menus: one visible element a line.
        /// </summary>
        private void Screen(TextWriter output)
        {
            shown.Clear();
            foreach (var root in new[] { app.RootVisual }.Concat(ChildWindow.Open).Concat(RadContextMenu.Open).ToList())
                Print(output, root, 0);
        }

        private void Print(TextWriter output, UIElement element, int depth)
        {
            if (element.Visibility == Visibility.Collapsed)
                return;
            shown.Add(element);
            var line = new string(' ', 2 * depth) + shown.Count + " " + element.GetType().Name;
            var name = (element as FrameworkElement)?.Name;
            if (name != null)
                line += " " + name;
            if (element.HostText != null)
                line += " \"" + element.HostText + "\"";
            if (element.Values.ContainsKey(Canvas.LeftProperty.Name) || element.Values.ContainsKey(Canvas.TopProperty.Name))
                line += string.Format(CultureInfo.InvariantCulture, " at {0},{1}", element.GetValue(Canvas.LeftProperty), element.GetValue(Canvas.TopProperty));
            output.WriteLine(line);
            foreach (var child in element.HostChildren.ToList())
                Print(output, child, depth + 1);
        }
    }

    public static class Program
    {
        public static int Main()
        {
            var host = new Host();
            Console.Write(host.Start());
            string line;
            while (host.ExitCode == 0 && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length == 0)
                    continue;
                Console.WriteLine("> " + line.Trim());
                Console.Write(host.Input(line.Trim()));
            }
            host.Exit();
            return host.ExitCode;
        }
    }
}
