/*
 * Sets English as the application language before any form loads, then runs an OrderForm until it
 * closes.
 */
using System;
using System.Windows.Forms;

using SOLRINIX.Initializer;

namespace BaseFormExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            IniSettings.AppsLanguage = LngType.English;
            Application.Run(new OrderForm());
        }
    }
}
