using System;
using System.Windows;
using System.Windows.Controls;
using 破解会让电脑无限重启;

// A window whose text follows the speaker: Start listens and scrolls, Stop ends it.
internal static class Program
{
    /// <summary>
    /// WPF needs the main thread to be STA, so Main must keep this attribute.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        RichTextBox text = new RichTextBox();
        text.AppendText("Paste or type the text to be read aloud here.");
        Button start = new Button { Content = "Start" };
        Button stop = new Button { Content = "Stop" };
        // The scroller is bound to the text box's dispatcher, so its updates run on the UI thread.
        TextScroller scroller = new TextScroller(text, text.Dispatcher);
        // The handler is async void, so an exception from StartAsync goes to the dispatcher.
        start.Click += async (sender, e) => await scroller.StartAsync();
        stop.Click += (sender, e) => scroller.StopRunning();

        StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
        buttons.Children.Add(start);
        buttons.Children.Add(stop);
        DockPanel.SetDock(buttons, Dock.Top);
        DockPanel panel = new DockPanel();
        panel.Children.Add(buttons);
        panel.Children.Add(text);

        Window window = new Window { Title = "TextScroller", Width = 600, Height = 400, Content = panel };
        // Closing the window disposes the scroller.
        window.Closed += (sender, e) => scroller.Dispose();
        new Application().Run(window);
    }
}
