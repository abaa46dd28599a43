/*
 * Runs a WPF application on an STA thread with its main window.
 */
using System;
using System.Windows;

static class Program
{
    [STAThread]
    static void Main()
    {
        new Application().Run(new mw.MainWindow());
    }
}
